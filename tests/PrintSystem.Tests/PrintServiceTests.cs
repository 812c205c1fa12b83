/*
 * Opens StandInPrintService on a free local port and calls it through a real WCF channel. The test
 * logs in with a right and a wrong password, updates the itinerary with key 13, then finds it by
 * its number and counts all three itineraries of purchaser 1.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using PrintSystem.PrintService;
using PrintSystem.Stubs;
using Xunit;

namespace PrintSystem.Tests
{
    public class PrintServiceTests
    {
        [Fact]
        public void LogsInAndFindsTheReceiptItUpdated()
        {
            // Port 0 lets the OS choose a free port. The listener is stopped so that the service
            // host can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string address = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/PrintService";
            free.Stop();
            ServiceHost host = StandInPrintService.Open(address);
            try
            {
                // The client must use the same binding as the host, or the messages would not
                // match.
                IPrintService service = new ChannelFactory<IPrintService>(StandInPrintService.CreateBinding(), new EndpointAddress(address)).CreateChannel();
                DataTable account = service.打印系统采购商登录("buyer01", "123456");
                // The key compares equal to the string "1" because the returned table holds it as
                // text.
                Assert.Equal("1", account.Rows[0]["主键"]);
                Assert.Equal(0, service.打印系统采购商登录("buyer01", "wrong").Rows.Count);

                // The returned table holds the changed row, so its itinerary number can be checked
                // at once.
                DataTable updated = service.打印系统更新行程单创建信息(13, "7811234567890", "创建成功", 1, "2026-12-13 10:00:00");
                Assert.Equal("3400000103", updated.Rows[0]["行程单号"]);
                DataRow found = service.打印系统查询行程单号(1, "3400000103").Rows[0];
                Assert.Equal(new object[] { "7811234567890", "创建成功", "1", "2026-12-13 10:00:00" },
                    new[] { found["票号"], found["创建信息"], found["创建状态"], found["创建时间"] });
                Assert.Equal(3, service.打印系统查询行程单号(1, "").Rows.Count);
            }
            finally
            {
                // Closing in finally frees the port even when an assertion fails.
                host.Close();
            }
        }
    }
}
