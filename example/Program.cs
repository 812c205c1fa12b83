/*
 * Logs a purchaser in through the remote print service, parses an itinerary receipt text file, and
 * copies the purchaser's itineraries into a local XML file. It then marks the first itinerary
 * still in the not-created state as created and printed, first on the service and then in that
 * XML, and lists what the XML holds. The login must succeed first, because its AccountID selects
 * the itineraries. The XML file must be rewritten before CreatTripNoXmlNode and PrintTripNoXmlNode
 * edit the node with the matching TripID. Exit code 2 means a wrong argument count, 1 a failed
 * login or parse, and 0 the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.ServiceModel;
using PrintSystem.AppCode;
using PrintSystem.AppCode.Log;
using PrintSystem.AppCode.Utilities;
using PrintSystem.PrintService;

namespace PrintSystem.Example
{
    /// <summary>
    /// 示例：登录打印服务，解析行程单文件，保存采购商行程单，创建并打印第一张未创建的行程单
    /// 用法：mono Example.exe 账号 密码 行程单文件
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.WriteLine("用法: mono Example.exe 账号 密码 行程单文件");
                return 2;
            }
            // The endpoint configuration name "PrintService" makes the factory take the binding
            // and address from the app config, and each method called on the channel is a remote
            // call.
            IPrintService service = new ChannelFactory<IPrintService>("PrintService").CreateChannel();

            //登录
            DataTable account = service.打印系统采购商登录(args[0], args[1]);
            // Zero returned rows is the only case read as a failed login; when there are rows, the
            // first one supplies the key and the name.
            if (account.Rows.Count == 0)
            {
                Console.WriteLine("登录失败: 账号或密码错误");
                LogHelper.error("登录失败: " + args[0]);
                return 1;
            }
            // Convert.ToInt64 accepts the key whether the column holds a number or numeric text
            // such as "1".
            LoginMsg login = new LoginMsg
            {
                AccountID = Convert.ToInt64(account.Rows[0]["主键"]),
                Account = args[0],
                AccountPwd = args[1],
                AccountName = account.Rows[0]["名称"].ToString(),
                LoginTime = DateTime.Now
            };
            // XmlHelperTests show that EntityToXml adds to an existing file, so the file is
            // deleted first to keep just this login.
            File.Delete(XmlFile(AppConstant.PrintSystem_OPMsg));
            XmlHelper<LoginMsg>.EntityToXml(login, AppConstant.PrintSystem_OPMsg);
            Console.WriteLine("登录成功: " + login.AccountName);

            //解析行程单
            AnalyticResult receipt;
            try
            {
                // A missing file reads as "", which splits into one empty line; parsing then fails
                // and is reported below.
                string text = FileReadAndWrite.StreamReaderReadFile(args[2]);
                // Carriage returns are removed so that CRLF and LF files give the same lines,
                // because ParseProxy takes fields by line position, as ParseProxyTests lays them
                // out.
                receipt = new ParseProxy().GetAnalyticResult(text.Replace("\r", "").Split('\n'));
            }
            catch (Exception e)
            {
                // ParseProxy reports which part failed in the message, for example "解析价格失败!".
                Console.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("解析行程单: " + receipt.passagername + " " + receipt.ticketno);

            //保存采购商的行程单
            List<tripData> trips = new List<tripData>();
            // Each returned row becomes a tripData, and the rows are rewritten to the XML file
            // after that file is deleted, for the same appending reason as the login file.
            foreach (DataRow row in service.打印系统查询行程单号(login.AccountID, "").Rows)
            {
                // 创建状态 is compared as text with iPrintTripStatus_YES, and any other value,
                // including "" from a null column, maps to PrintTripStatus_NO. Likewise only "1"
                // in 打印状态 counts as printed. PrintTime is not set here.
                trips.Add(new tripData
                {
                    TripID = row["主键"].ToString(),
                    TripNum = row["行程单号"].ToString(),
                    TripTicket = row["票号"].ToString(),
                    TripStatus = row["创建状态"].ToString() == AppConstant.iPrintTripStatus_YES.ToString() ? AppConstant.PrintTripStatus_YES : AppConstant.PrintTripStatus_NO,
                    PrintStatues = row["打印状态"].ToString() == "1" ? AppConstant.PrintStatus_YES : AppConstant.PrintStatus_NO,
                    TripCreatTime = row["创建时间"].ToString(),
                    AddTripAccount = login.Account
                });
            }
            File.Delete(XmlFile(AppConstant.tripData_TableMsg));
            XmlHelper<tripData>.EntityToXml(trips, AppConstant.tripData_TableMsg);

            //创建并打印第一张未创建的行程单
            tripData trip = trips.Find(t => t.TripStatus == AppConstant.PrintTripStatus_NO);
            // Find gives null when no itinerary is in the not-created state, and then nothing is
            // created or printed.
            if (trip == null)
            {
                Console.WriteLine("没有未创建的行程单");
            }
            else
            {
                // One timestamp is used for the service and the XML, so both record the same
                // creation and print time.
                string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // long.Parse needs TripID to be numeric text. It throws otherwise, and this part
                // of Main has no catch.
                service.打印系统更新行程单创建信息(long.Parse(trip.TripID), receipt.ticketno, "创建成功", AppConstant.iPrintTripStatus_YES, now);
                // The receipt's ck value is stored as the node's PrintCode, and the TripStatus
                // becomes PrintTripStatus_YES.
                XmlHelper<tripData>.CreatTripNoXmlNode(AppConstant.tripData_TableMsg, "TripID", trip.TripID, receipt.ticketno, receipt.ck,
                    "创建成功", login.AccountID.ToString(), login.Account, now);
                // Print status 1 is the same "1" that the loop above reads as printed.
                service.打印系统更新行程单打印信息(long.Parse(trip.TripID), "打印成功", 1, now);
                XmlHelper<tripData>.PrintTripNoXmlNode(AppConstant.tripData_TableMsg, "TripID", trip.TripID, "打印成功", now);
                LogHelper.info("行程单" + trip.TripNum + "已创建并打印, 票号" + receipt.ticketno);
            }

            //打印保存的行程单
            string xml = FileReadAndWrite.StreamReaderReadFile(XmlFile(AppConstant.tripData_TableMsg));
            // Only the itinerary handled above has a PrintTime, so the others print an empty last
            // column.
            foreach (tripData t in XmlHelper<tripData>.XmlToEntityList(xml))
            {
                Console.WriteLine(t.TripNum + " " + t.TripStatus + " " + t.PrintStatues + " " + t.TripTicket + " " + t.PrintTime);
            }
            return 0;
        }

        /// <summary>
        /// For example, the name "x" becomes &lt;current directory&gt;/opFolder/x.xml, the same
        /// rule XmlHelperTests uses to find the files XmlHelper writes.
        /// </summary>
        static string XmlFile(string name)
        {
            return Path.Combine(Environment.CurrentDirectory, "opFolder", name + ".xml");
        }
    }
}
