/*
 * Parses an array of text lines into an AnalyticResult. GetAnalyticResult reads fixed elements of
 * the array (2 passenger, 4 PNR, 6, 8 and 10 the three segments, 14 prices, 15 ticket, 16 tip
 * text, 17 and 18 the two sales lines) and passes most of them to a private parser. Each parser
 * builds a Regex from one pattern field with the same options, runs it over the element and throws
 * when nothing matches. The caller then copies the trimmed named groups of the first match into
 * the result. The pattern fields are never reassigned, so calls share no changing state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace PrintSystem.AppCode
{
    public class ParseProxy
    {
       #region 正则表达式
       /// <summary>
       /// Four alternatives are tried in order at each start position: name, ID and endorsement;
       /// name and ID with the endorsement optional; name (digits allowed) and endorsement; name
       /// alone. At least one space must separate the name from the next field in the first three.
       /// The same group names repeat in each alternative. A group that its alternative lacks reads
       /// back as an empty string, so the caller's lookups of 乘客证件号 or 签注 give "" rather than null.
       /// </summary>
       private string regexPassenger =
                   "\r\n"
                   + @"\s*?(?<乘客姓名>[\u4E00-\u9FA5a-zA-Z\/\ ]+)\ +?(?<乘客证件号>[a-zA-Z\d]+)\ +?(?<签注>[\u4E00-\u9FA5a-zA-Z\d\/\%\s]+)\s*?"
                   + "\r\n"
                    + @"|\s*?(?<乘客姓名>[\u4E00-\u9FA5a-zA-Z\/\ ]+)\ +?(?<乘客证件号>[a-zA-Z\d]+)\ *?(?<签注>[\u4E00-\u9FA5a-zA-Z\d\/\%\s]+)?\s*?"
                   + "\r\n"
                    + @"|\s*?(?<乘客姓名>[\u4E00-\u9FA5a-zA-Z\d\/\ ]+)\ +?(?<签注>[\u4E00-\u9FA5a-zA-Z\d\/\%\s]+)\s*?"
                   + "\r\n"
                    + @"|\s*?(?<乘客姓名>[\u4E00-\u9FA5a-zA-Z\d\/\ ]+)\s*?"
                   + "\r\n";
        /// <summary>
        /// 匹配票号信息
        /// </summary>

        private string regexTicketInfo =
                   "\r\n"
                   + @"\s*?(?<票号信息>[\d\-\/]{13})\ *?(?<验证码>[a-zA-Z\d]+)\ *?(?<保险费>[a-zA-Z]+)\s*?"
                   + "\r\n";

        /// <summary>
        /// 匹配销售代号1
        /// </summary>

        private string regexSalesCodeInfo1 =
                   "\r\n"
                   + @"\s*?(?<销售单位代号1>[\da-zA-Z|.| ]+)\ *?(?<填开日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})\s*?"
                   + "\r\n";

        /// <summary>
        /// 匹配销售代号2
        /// </summary>

        private string regexSalesCodeInfo2 =
                   "\r\n"
                   + @"\s*?(?<销售单位代号2>[\da-zA-Z]+)\ *?(?<填开单位>[\u4E00-\u9FA5aa-zA-Z]+)\s*?"
                   + "\r\n";

        /// <summary>
        /// 匹配行程
        /// </summary>
        private string regexItinerary =
                        "\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})\ *?(?<有效截止日期>[\da-zA-Z]{5})\ *?(?<免费行李>[\da-zA-Z]{1,5})"
                         + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})\ *?(?<有效截止日期>[\da-zA-Z]{5})\ *?(?<免费行李>[\da-zA-Z]{1,5})?"
                          + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})\ *?(?<有效截止日期>[\da-zA-Z]{5})?\ *?(?<免费行李>[\da-zA-Z]{1,5})?"
                          + "|\r\n"
                          + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})?\ *?(?<有效截止日期>[\da-zA-Z]{5})?\ *?(?<免费行李>[\da-zA-Z]{1,5})"
                         + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})?\ *?(?<有效截止日期>[\da-zA-Z]{5})?\ *?(?<免费行李>[\da-zA-Z]{1,5})?"
                          + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})?\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})?\ *?(?<有效截止日期>[\da-zA-Z]{5})?\ *?(?<免费行李>[\da-zA-Z]{1,5})"
                         + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1})\ *?(?<起飞日期>[\d]{4}\-[\d]{1,2}\-[\d]{1,2})"
                        + "\r\n"
                        + @"\ *?(?<起飞时间>[\d]{1,2}\:[\d]{1,2})?\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<客票生效日期>[\da-zA-Z]{5})?\ *?(?<有效截止日期>[\da-zA-Z]{5})?\ *?(?<免费行李>[\da-zA-Z]{1,5})?"
                          + "|\r\n"
                        + @"\ *?(?<航站楼>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<出发城市中文>[\u4E00-\u9FA5a]+)\ *?(?<航站楼2>[a-zA-Z]{1}\d{1}|\d[a-zA-Z]{1}|[a-zA-Z]{1})?\ *?(?<承运人中文>[\u4E00-\u9FA5a]+)\ *?(?<航班信息>[a-zA-Z\d]+)\ *?(?<舱位>[a-zA-Z]{1}\ *?OPEN)\ *?(?<客票类别>[a-zA-Z\/\d]+)\ *?(?<免费行李>[\da-zA-Z]{1,5})"
                        + "\r\n";

        /// <summary>
        /// 匹配价格信息
        /// </summary>
        private string regexPricemsg =
                   "\r\n"
                   + @"\s*?(?<价格英文1>[a-zA-Z]+)\ *?(?<价格1>[\d|.]+)\s*?(?<价格英文2>[a-zA-Z]+)\ *?(?<价格2>[\d|.]+)\s*?"
                   + "\r\n"
                  + @"(?<价格英文3>[a-zA-Z]+)\ *?(?<价格3>[\s|\d|.]+)\s*?(?<价格英文4>[a-zA-Z| ]+)\ *?(?<价格4>[\d|.]+)\s*?"
                  + "\r\n";

        #endregion 正则表达式

        #region 正则配置信息


        /// <summary>
        /// 解析票号信息
        /// </summary>
        /// <param name="parseStr"></param>
        /// <returns></returns>
        private MatchCollection ParserTicketInfo(string parseStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            // IgnorePatternWhitespace skips unescaped whitespace in a pattern, so the CR LF pieces
            // concatenated into every pattern field match nothing. Line breaks in the input are
            // met only through \s, and outside character classes a space that must match is
            // written as "\ ". ExplicitCapture keeps only the named groups, which are all the
            // caller reads. Here the ticket group takes exactly 13 digits, hyphens or slashes,
            // then an alphanumeric check code and a letters-only insurance field, with optional
            // spaces between them.
            Regex re = new Regex(regexTicketInfo, options);

            MatchCollection mc = re.Matches(parseStr);

            // Reading Count runs the search over the whole input. A zero count becomes an
            // exception naming the section, so callers can index [0] without checking; the same
            // guard closes every parser below.
            if (mc.Count == 0)
                throw new Exception("解析票号信息失败!");

            return mc;
        }

        /// <summary>
        /// 解析乘客信息
        /// </summary>
        /// <param name="parseStr"></param>
        /// <returns></returns>
        private MatchCollection ParserPassengerInfo(string parseStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            Regex re = new Regex(regexPassenger, options);

            MatchCollection mc = re.Matches(parseStr);

            if (mc.Count == 0)
                throw new Exception("解析乘客信息失败!");

            return mc;
        }

        /// <summary>
        /// 解析销售单位信息1
        /// </summary>
        /// <param name="parseStr"></param>
        /// <returns></returns>
        private MatchCollection ParserSalesCodeInfo1(string parseStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            // The code class has no hyphen, so its greedy run swallows the date's four leading
            // digits and stops at the first hyphen, then gives those four back so the date group
            // can start. For a line holding XYZ001, a space and then the date, the code is left as
            // "XYZ001 " and the caller's Trim yields XYZ001. Inside the class, '|', '.' and the
            // space are literal characters.
            Regex re = new Regex(regexSalesCodeInfo1, options);

            MatchCollection mc = re.Matches(parseStr);

            if (mc.Count == 0)
                throw new Exception("解析销售单位信息1失败!");

            return mc;
        }

        /// <summary>
        /// 解析销售单位信息2
        /// </summary>
        /// <param name="parseStr"></param>
        /// <returns></returns>
        private MatchCollection ParserSalesCodeInfo2(string parseStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            // The code run takes letters and digits, and the issuer run takes CJK characters or
            // letters. An issuer starting with a CJK character, or set off by a space, ends the
            // code there. When a Latin issuer follows the code with no space, backtracking leaves
            // the issuer only the final letter.
            Regex re = new Regex(regexSalesCodeInfo2, options);

            MatchCollection mc = re.Matches(parseStr);

            if (mc.Count == 0)
                throw new Exception("解析销售单位信息2失败!");

            return mc;
        }


        /// <summary>
        /// 解析行程
        /// </summary>
        /// <param name="parseStr"></param>
        /// <returns></returns>
        private MatchCollection ParserItinerary(string parseStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            // The pattern has eight alternatives over the same groups, tried in order. The first
            // requires every field, and the next six make the departure time, validity dates and
            // baggage optional in growing combinations. The last matches a class letter followed
            // by OPEN, with no date, time or validity dates. A line that carries all fields is
            // therefore taken by the first alternative. Each terminal group accepts a letter and
            // digit in either order, or a single letter, and may be absent.
            Regex re = new Regex(regexItinerary, options);

            MatchCollection mc = re.Matches(parseStr);

            if (mc.Count == 0)
                throw new Exception("解析行程失败!");

            return mc;
        }

        /// <summary>
        /// 解析价格信息
        /// </summary>
        /// <param name="priceStr"></param>
        /// <returns></returns>
        private MatchCollection ParserPriceMsg(string priceStr)
        {
            //默认是忽略大小写,/g
            RegexOptions options = RegexOptions.IgnoreCase |
                                                  RegexOptions.Multiline |
                                                  RegexOptions.ExplicitCapture |
                                                  RegexOptions.IgnorePatternWhitespace;

            // There are four unit and amount pairs: letters for each unit, and digits, dots or '|'
            // for each amount, with \s*? between pairs so the input may break lines there. The
            // third amount's class also takes whitespace and the fourth unit's takes spaces, so
            // inner spaces can survive the caller's Trim.
            Regex re = new Regex(regexPricemsg, options);

            MatchCollection mc = re.Matches(priceStr);

            if (mc.Count == 0)
                throw new Exception("解析价格失败!");

            return mc;
        }
        #endregion 正则配置信息

        /// <summary>
        /// 获取解析票类数据
        /// </summary>
        /// <param name="msgListAll"></param>
        /// <returns></returns>
        public AnalyticResult GetAnalyticResult(string[] msgListAll)
        {
            // The array must hold at least 19 elements, since indices up to 18 are read, and each
            // element read must be non-null; otherwise the indexing, a Trim or a regex call
            // throws. Sections run in a fixed order (passenger, price, ticket, the two sales
            // lines, then the three segments). The first failure ends the method, so no partly
            // filled result is returned.
            try
            {
                // Properties not assigned below stay null. A segment handled by a VOID or
                // single-word branch leaves its carrier, class, date and time null, whereas a
                // parsed segment sets absent groups to empty strings.
                AnalyticResult result = new AnalyticResult();
                //乘客
                MatchCollection mc_passenger = ParserPassengerInfo(msgListAll[2]);
                // Only the first match is read; any later matches in the same element are ignored.
                result.passagername = mc_passenger[0].Groups["乘客姓名"].Value.Trim();
                result.idno = mc_passenger[0].Groups["乘客证件号"].Value.Trim();
                result.endorsement = mc_passenger[0].Groups["签注"].Value.Trim();

                // Elements 4 and 16 are copied as trimmed text with no pattern check, so any
                // content there is accepted.
                result.pnrmsg = msgListAll[4].Trim();

                MatchCollection mc_pricemsg = ParserPriceMsg(msgListAll[14]);
                result.priceunit1 = mc_pricemsg[0].Groups["价格英文1"].Value.Trim();
                result.priceunit2 = mc_pricemsg[0].Groups["价格英文2"].Value.Trim();
                result.priceunit3 = mc_pricemsg[0].Groups["价格英文3"].Value.Trim();
                result.priceunit4 = mc_pricemsg[0].Groups["价格英文4"].Value.Trim();
                result.price1 = mc_pricemsg[0].Groups["价格1"].Value.Trim();
                result.price2 = mc_pricemsg[0].Groups["价格2"].Value.Trim();
                result.price3 = mc_pricemsg[0].Groups["价格3"].Value.Trim();
                result.price4 = mc_pricemsg[0].Groups["价格4"].Value.Trim();
                result.tipmsg = msgListAll[16].Trim();


                MatchCollection mc_ticketinfo = ParserTicketInfo(msgListAll[15]);
                result.ticketno = mc_ticketinfo[0].Groups["票号信息"].Value.Trim();
                result.ck = mc_ticketinfo[0].Groups["验证码"].Value.Trim();
                result.insurance = mc_ticketinfo[0].Groups["保险费"].Value.Trim();



                // Element 17 yields the first sales code and the issue date, and element 18 the
                // second code and the issuing unit; both must match or the method throws.
                MatchCollection mc_agentcode1 = ParserSalesCodeInfo1(msgListAll[17]);
                result.agentcode1 = mc_agentcode1[0].Groups["销售单位代号1"].Value.Trim();
                result.dateofissue = mc_agentcode1[0].Groups["填开日期"].Value.Trim();
                MatchCollection mc_agentcode2 = ParserSalesCodeInfo2(msgListAll[18]);
                result.agentcode2 = mc_agentcode2[0].Groups["销售单位代号2"].Value.Trim();
                result.isuedby = mc_agentcode2[0].Groups["填开单位"].Value.Trim();


                // A segment element is handled in one of four ways, tested in order. Exactly VOID
                // in any case sets only fromcity1. Text containing VOID keeps the rest as the city
                // and marks flight1 VOID. Text with no inner space is taken whole as the city.
                // Anything else goes through the itinerary pattern.
                if (msgListAll[6].Trim().ToUpper() == "VOID")
                {
                    result.fromcity1 = "VOID"; //行程
                }
               else if (msgListAll[6].Trim().ToUpper().Contains("VOID") && msgListAll[6].Trim().ToUpper() != "VOID")
                {
                    // For example, "XYZ void" uppercases to "XYZ VOID", which contains VOID but is
                    // not equal to it. The case-insensitive Replace gives "XYZ " and Trim leaves
                    // "XYZ". Every occurrence is removed, including one inside a longer word.
                    result.fromcity1 = Regex.Replace(msgListAll[6].Trim(), "VOID", "", RegexOptions.IgnoreCase).Trim();
                    result.flight1 = "VOID"; //行程
                }
                else if (!msgListAll[6].Trim().Contains(" "))
                {
                    // A single word is stored whole, with no pattern check.
                    result.fromcity1 = msgListAll[6].Trim();
                }
                else
                {
                    // Only the first itinerary match is read. When the OPEN alternative matches,
                    // 舱位 holds the class letter together with OPEN, and the date, time and
                    // validity groups are empty.
                    MatchCollection mc_itinerary1 = ParserItinerary(msgListAll[6].Trim());
                    result.terminalA1 = mc_itinerary1[0].Groups["航站楼"].Value.Trim();
                    result.terminalB1 = mc_itinerary1[0].Groups["航站楼2"].Value.Trim();
                    result.fromcity1 = mc_itinerary1[0].Groups["出发城市中文"].Value.Trim();
                    result.carrler1 = mc_itinerary1[0].Groups["承运人中文"].Value.Trim();
                    result.flight1 = mc_itinerary1[0].Groups["航班信息"].Value.Trim();
                    result.class1 = mc_itinerary1[0].Groups["舱位"].Value.Trim();
                    result.date1 = mc_itinerary1[0].Groups["起飞日期"].Value.Trim();
                    result.time1 = mc_itinerary1[0].Groups["起飞时间"].Value.Trim();
                    result.farebasis1 = mc_itinerary1[0].Groups["客票类别"].Value.Trim();
                    result.notvalidbefore1 = mc_itinerary1[0].Groups["客票生效日期"].Value.Trim();
                    result.notvalidafter1 = mc_itinerary1[0].Groups["有效截止日期"].Value.Trim();
                    result.allow1 = mc_itinerary1[0].Groups["免费行李"].Value.Trim();
                }

                // Segment 2 applies the same four cases to element 8 and writes the properties
                // ending in 2.
                if (msgListAll[8].Trim().ToUpper() == "VOID")
                {
                    result.fromcity2 = "VOID"; //行程
                }
                else if (msgListAll[8].Trim().ToUpper().Contains("VOID") && msgListAll[8].Trim().ToUpper() != "VOID")
                {
                    result.fromcity2 = Regex.Replace(msgListAll[8].Trim(), "VOID", "", RegexOptions.IgnoreCase).Trim();
                    result.flight2 = "VOID"; //行程 
                }
                else if (!msgListAll[8].Trim().Contains(" "))
                {
                    result.fromcity2 = msgListAll[8].Trim();
                }
                else
                {
                    MatchCollection mc_itinerary2 = ParserItinerary(msgListAll[8].Trim());
                    result.terminalA2 = mc_itinerary2[0].Groups["航站楼"].Value.Trim();
                    result.terminalB2 = mc_itinerary2[0].Groups["航站楼2"].Value.Trim();
                    result.fromcity2 = mc_itinerary2[0].Groups["出发城市中文"].Value.Trim();
                    result.carrler2 = mc_itinerary2[0].Groups["承运人中文"].Value.Trim();
                    result.flight2 = mc_itinerary2[0].Groups["航班信息"].Value.Trim();
                    result.class2 = mc_itinerary2[0].Groups["舱位"].Value.Trim();
                    result.date2 = mc_itinerary2[0].Groups["起飞日期"].Value.Trim();
                    result.time2 = mc_itinerary2[0].Groups["起飞时间"].Value.Trim();
                    result.farebasis2 = mc_itinerary2[0].Groups["客票类别"].Value.Trim();
                    result.notvalidbefore2 = mc_itinerary2[0].Groups["客票生效日期"].Value.Trim();
                    result.notvalidafter2 = mc_itinerary2[0].Groups["有效截止日期"].Value.Trim();
                    result.allow2 = mc_itinerary2[0].Groups["免费行李"].Value.Trim();
                }

                // Segment 3 applies them to element 10 and writes the properties ending in 3.
                if (msgListAll[10].Trim().ToUpper() == "VOID")
                {
                    result.fromcity3 = "VOID"; //行程
                }
                else if (msgListAll[10].Trim().ToUpper().Contains("VOID") && msgListAll[10].Trim().ToUpper() != "VOID")
                {
                    result.fromcity3 = Regex.Replace(msgListAll[10].Trim(), "VOID", "", RegexOptions.IgnoreCase).Trim();
                    result.flight3 = "VOID"; //行程
                }
                else if (!msgListAll[10].Trim().Contains(" "))
                {
                    result.fromcity3 = msgListAll[10].Trim();
                }
                else
                {
                    MatchCollection mc_itinerary3 = ParserItinerary(msgListAll[10].Trim());
                    result.terminalA3 = mc_itinerary3[0].Groups["航站楼"].Value.Trim();
                    result.terminalB3 = mc_itinerary3[0].Groups["航站楼2"].Value.Trim();
                    result.fromcity3 = mc_itinerary3[0].Groups["出发城市中文"].Value.Trim();
                    result.carrler3 = mc_itinerary3[0].Groups["承运人中文"].Value.Trim();
                    result.flight3 = mc_itinerary3[0].Groups["航班信息"].Value.Trim();
                    result.class3 = mc_itinerary3[0].Groups["舱位"].Value.Trim();
                    result.date3 = mc_itinerary3[0].Groups["起飞日期"].Value.Trim();
                    result.time3 = mc_itinerary3[0].Groups["起飞时间"].Value.Trim();
                    result.farebasis3 = mc_itinerary3[0].Groups["客票类别"].Value.Trim();
                    result.notvalidbefore3 = mc_itinerary3[0].Groups["客票生效日期"].Value.Trim();
                    result.notvalidafter3 = mc_itinerary3[0].Groups["有效截止日期"].Value.Trim();
                    result.allow3 = mc_itinerary3[0].Groups["免费行李"].Value.Trim();
                }
                return result;
            }
            catch (Exception e)
            {
                // Every failure, including the parsers' own exceptions, reaches the caller with
                // its type and message unchanged.
                throw e;
            }
        }

    }
}
