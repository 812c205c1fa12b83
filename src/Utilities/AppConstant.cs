/*
 * Holds shared constants: two storage key names, the display texts for trip and print statuses,
 * and integer codes 0 and 1 for not-created and created.
 */
using System.Collections;

namespace PrintSystem.AppCode.Utilities
{
    public class AppConstant
    {
        public AppConstant()
        {
        }
        /// <summary>
        /// 保存登录账户打印系统的key
        /// </summary>
        public const string PrintSystem_OPMsg = "PrintSystem_OPMsg";
        /// <summary>
        /// 保存采购商所有行程单的table
        /// </summary>
        public const string tripData_TableMsg = "tripData_TableMsg";

        /// <summary>
        /// 行程单状态：未创建
        /// </summary>
        public const string PrintTripStatus_NO = "未创建";
        /// <summary>
        /// 行程单状态：已创建
        /// </summary>
        public const string PrintTripStatus_YES = "已创建";
        /// <summary>
        /// 行程单状态：已作废
        /// </summary>
        public const string PrintTripStatus_TOVOID = "已作废";


        /// <summary>
        /// 行程单状态：未打印
        /// </summary>
        public const string PrintStatus_NO = "未打印";
        /// <summary>
        /// 行程单状态：已打印
        /// </summary>
        public const string PrintStatus_YES = "已打印";

        /// <summary>
        /// 行程单状态：未创建
        /// </summary>
        public const int iPrintTripStatus_NO = 0;
        /// <summary>
        /// 行程单状态：已创建
        /// </summary>
        public const int iPrintTripStatus_YES = 1;



        /// <summary>
        /// Returns the shared static table itself, so a caller that adds or removes entries changes
        /// it for every later caller.
        /// </summary>
        public static Hashtable GetTripStatusHashTable()
        {
            return TripSatatusHash ;
        }



        /// <summary>
        /// Each key maps to itself: 全部 plus the three trip status texts defined above. Hashtable
        /// does not keep insertion order, so enumerating it may list them in any order.
        /// </summary>
        public static Hashtable TripSatatusHash = new Hashtable()
        {
            {"全部","全部"}
            ,{"未创建","未创建"}
            ,{"已创建","已创建"}
            ,{"已作废","已作废"}
        };





    }
}
