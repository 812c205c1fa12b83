/*
 * Builds a 19-line receipt with each field on a fixed line and checks how GetAnalyticResult maps
 * those lines to AnalyticResult fields. It also checks how a segment line holding a city and VOID
 * is split, and that breaking each required line throws an Exception carrying that part's message.
 */
using System;
using PrintSystem.AppCode;
using Xunit;

namespace PrintSystem.Tests
{
    public class ParseProxyTests
    {
        static string[] Receipt()
        {
            string[] lines = new string[19];
            // The other lines stay "" rather than null, and the parse still succeeds, so those
            // lines are not required.
            for (int i = 0; i < lines.Length; i++) lines[i] = "";
            // Name, ID number and endorsement, separated by spaces.
            lines[2] = "张三 110101199001011234 不得签转";
            // The surrounding spaces are trimmed, giving "HX5KQ2".
            lines[4] = " HX5KQ2 ";
            // Twelve space-separated fields of the first segment, checked in this order against
            // the terminal, city, carrier, flight and other fields.
            lines[6] = "T2 北京 T3 国航 CA1831 Y 2026-12-20 08:00 Y 20DEC 20DEC 20K";
            lines[8] = "上海";
            // A segment line holding only VOID is read as a city, so fromcity3 becomes "VOID".
            lines[10] = "VOID";
            // Four pairs of currency unit and amount, the last being the total.
            lines[14] = "CNY 1200.00 CN 50.00 YQ 140.00 CNY 1390.00";
            // Ticket number, check code and insurance, in that order.
            lines[15] = "7811234567890 1234 XXX";
            lines[16] = "改签收费";
            lines[17] = "08312345 2026-12-13";
            lines[18] = "PEK123 北京某某航空服务有限公司";
            return lines;
        }

        [Fact]
        public void ParsesEveryPartOfAReceipt()
        {
            AnalyticResult r = new ParseProxy().GetAnalyticResult(Receipt());
            Assert.Equal(new[] { "张三", "110101199001011234", "不得签转", "HX5KQ2" },
                new[] { r.passagername, r.idno, r.endorsement, r.pnrmsg });
            Assert.Equal(new[] { "T2", "北京", "T3", "国航", "CA1831", "Y", "2026-12-20", "08:00", "Y", "20DEC", "20DEC", "20K" },
                new[] { r.terminalA1, r.fromcity1, r.terminalB1, r.carrler1, r.flight1, r.class1, r.date1, r.time1,
                        r.farebasis1, r.notvalidbefore1, r.notvalidafter1, r.allow1 });
            Assert.Equal("上海", r.fromcity2);
            // A segment with only a city leaves the flight null.
            Assert.Null(r.flight2);
            Assert.Equal("VOID", r.fromcity3);
            Assert.Equal(new[] { "CNY", "1200.00", "CN", "50.00", "YQ", "140.00", "CNY", "1390.00" },
                new[] { r.priceunit1, r.price1, r.priceunit2, r.price2, r.priceunit3, r.price3, r.priceunit4, r.price4 });
            Assert.Equal(new[] { "7811234567890", "1234", "XXX", "改签收费" }, new[] { r.ticketno, r.ck, r.insurance, r.tipmsg });
            Assert.Equal(new[] { "08312345", "2026-12-13", "PEK123", "北京某某航空服务有限公司" },
                new[] { r.agentcode1, r.dateofissue, r.agentcode2, r.isuedby });
        }

        [Fact]
        public void SegmentOfTextAndVoidKeepsTheTextAsCity()
        {
            string[] lines = Receipt();
            lines[8] = "广州 VOID";
            AnalyticResult r = new ParseProxy().GetAnalyticResult(lines);
            Assert.Equal("广州", r.fromcity2);
            // With text in front of it, VOID moves into the flight field and the text stays the
            // city.
            Assert.Equal("VOID", r.flight2);
        }

        /// <summary>
        /// Each case replaces one line. For example, "1200.00" without any unit breaks the price
        /// line, and "北京 国航" lacks most of the segment fields.
        /// </summary>
        [Theory]
        [InlineData(2, "", "解析乘客信息失败!")]
        [InlineData(14, "1200.00", "解析价格失败!")]
        [InlineData(15, "ABC", "解析票号信息失败!")]
        [InlineData(17, "", "解析销售单位信息1失败!")]
        [InlineData(18, "", "解析销售单位信息2失败!")]
        [InlineData(6, "北京 国航", "解析行程失败!")]
        public void ALineNoPatternMatchesThrowsThatPartsMessage(int index, string line, string message)
        {
            string[] lines = Receipt();
            lines[index] = line;
            // xUnit's Assert.Throws<Exception> demands exactly Exception, so a subclass such as
            // FormatException would fail the test.
            Exception e = Assert.Throws<Exception>(() => new ParseProxy().GetAnalyticResult(lines));
            Assert.Equal(message, e.Message);
        }
    }
}
