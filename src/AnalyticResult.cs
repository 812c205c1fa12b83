using System;

namespace PrintSystem.AppCode
{
    /// <summary>
    /// Plain holder filled by ParseProxy.GetAnalyticResult; every field is a string, and a field
    /// the parse did not reach stays null rather than empty. Segment fields end in 1, 2 or 3 for
    /// the first, second and third flight segment. A segment line of just VOID sets only fromcity
    /// to "VOID", and a line containing VOID with other text puts that text in fromcity and "VOID"
    /// in flight, so callers must check those two fields before the others.
    /// </summary>
    [Serializable]
    public class AnalyticResult
    {
        /// <summary>
        /// 1乘客姓名
        /// </summary>
        public string passagername { get; set; }
        /// <summary>
        /// 证件号码
        /// </summary>
        public string idno { get; set; }
        /// <summary>
        /// 签注
        /// </summary>
        public string endorsement { get; set; }
        /// <summary>
        /// PNR编码
        /// </summary>
        public string pnrmsg { get; set; }
        /// <summary>
        /// 第一段 航站楼出发前缀
        /// </summary>
        public string terminalA1 { get; set; }
        /// <summary>
        /// 第一段 航站楼到达后缀
        /// </summary>
        public string terminalB1 { get; set; }

        /// <summary>
        /// 出发城市1
        /// </summary>
        public string fromcity1 { get; set; }

        /// <summary>
        /// 承运人1
        /// </summary>
        public string carrler1 { get; set; }

        /// <summary>
        /// 航班信息1
        /// </summary>
        public string flight1 { get; set; }
        /// <summary>
        /// 舱位1
        /// </summary>
        public string class1 { get; set; }

        /// <summary>
        /// 起飞日期1
        /// </summary>
        public string date1 { get; set; }
        /// <summary>
        /// 起飞时间1
        /// </summary>
        public string time1 { get; set; }
        /// <summary>
        /// 客票类别1
        /// </summary>
        public string farebasis1 { get; set; }
        /// <summary>
        /// 客票生效日期1
        /// </summary>
        public string notvalidbefore1 { get; set; }
        /// <summary>
        /// 有效截止日期1
        /// </summary>
        public string notvalidafter1 { get; set; }
        /// <summary>
        /// 免费行李1
        /// </summary>
        public string allow1 { get; set; }
        /// <summary>
        /// 第二段 航站楼出发前缀
        /// </summary>
        public string terminalA2 { get; set; }
        /// <summary>
        /// 第二段 航站楼到达后缀
        /// </summary>
        public string terminalB2 { get; set; }

        /// <summary>
        /// 出发城市2
        /// </summary>
        public string fromcity2 { get; set; }

        /// <summary>
        /// 承运人2
        /// </summary>
        public string carrler2 { get; set; }

        /// <summary>
        /// 航班信息2
        /// </summary>
        public string flight2 { get; set; }
        /// <summary>
        /// 舱位2
        /// </summary>
        public string class2 { get; set; }

        /// <summary>
        /// 起飞日期2
        /// </summary>
        public string date2 { get; set; }
        /// <summary>
        /// 起飞时间2
        /// </summary>
        public string time2 { get; set; }
        /// <summary>
        /// 客票类别2
        /// </summary>
        public string farebasis2 { get; set; }
        /// <summary>
        /// 客票生效日期2
        /// </summary>
        public string notvalidbefore2 { get; set; }
        /// <summary>
        /// 有效截止日期2
        /// </summary>
        public string notvalidafter2 { get; set; }
        /// <summary>
        /// 免费行李2
        /// </summary>
        public string allow2 { get; set; }
        /// <summary>
        /// 第三段 航站楼出发前缀
        /// </summary>
        public string terminalA3 { get; set; }
        /// <summary>
        /// 第三段 航站楼到达后缀
        /// </summary>
        public string terminalB3 { get; set; }
        /// <summary>
        /// 出发城市3
        /// </summary>
        public string fromcity3 { get; set; }

        /// <summary>
        /// 承运人3
        /// </summary>
        public string carrler3 { get; set; }

        /// <summary>
        /// 航班信息3
        /// </summary>
        public string flight3 { get; set; }
        /// <summary>
        /// 舱位3
        /// </summary>
        public string class3 { get; set; }

        /// <summary>
        /// 起飞日期3
        /// </summary>
        public string date3 { get; set; }
        /// <summary>
        /// 起飞时间3
        /// </summary>
        public string time3 { get; set; }
        /// <summary>
        /// 客票类别3
        /// </summary>
        public string farebasis3 { get; set; }
        /// <summary>
        /// 客票生效日期3
        /// </summary>
        public string notvalidbefore3 { get; set; }
        /// <summary>
        /// 有效截止日期3
        /// </summary>
        public string notvalidafter3 { get; set; }
        /// <summary>
        /// 免费行李3
        /// </summary>
        public string allow3 { get; set; }
        /// <summary>
        ///价格英文 1
        /// </summary>
        public string priceunit1 { get; set; }
        /// <summary>
        /// 价格英文 2
        /// </summary>
        public string priceunit2 { get; set; }
        /// <summary>
        /// 价格英文 3
        /// </summary>
        public string priceunit3 { get; set; }
        /// <summary>
        /// 价格英文 4
        /// </summary>
        public string priceunit4 { get; set; }
        /// <summary>
        /// 价格 1
        /// </summary>
        public string price1 { get; set; }
        /// <summary>
        /// 价格 2
        /// </summary>
        public string price2 { get; set; }
        /// <summary>
        /// 价格 3
        /// </summary>
        public string price3 { get; set; }
        /// <summary>
        /// 价格 4
        /// </summary>
        public string price4 { get; set; }
        /// <summary>
        /// 机票号码
        /// </summary>
        public string ticketno { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string ck { get; set; }
        /// <summary>
        /// 保险
        /// </summary>
        public string insurance { get; set; }
        /// <summary>
        /// 退改签提示
        /// </summary>
        public string tipmsg { get; set; }
        /// <summary>
        /// 销售单位
        /// </summary>
        public string agentcode1 { get; set; }
        /// <summary>
        /// 填开日期
        /// </summary>
        public string dateofissue { get; set; }
        /// <summary>
        /// 销售单位2
        /// </summary>
        public string agentcode2 { get; set; }
        /// <summary>
        /// 填开单位
        /// </summary>
        public string isuedby { get; set; }

    }
}
