// Stand-in for the remote print service, which cannot be had here: it keeps the data of seed.xml
// in memory as a DataSet, and each call of IPrintService does its work on that data.
using System;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using PrintSystem.PrintService;

namespace PrintSystem.Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class StandInPrintService : IPrintService
    {
        private readonly DataSet data = new DataSet();

        public StandInPrintService()
        {
            data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
        }

        /// <summary>
        /// SOAP 1.2 text in UTF-8 over HTTP, the binding under which Mono keeps the Chinese action names intact.
        /// </summary>
        public static Binding CreateBinding()
        {
            return new CustomBinding(new TextMessageEncodingBindingElement(MessageVersion.Soap12WSAddressing10, Encoding.UTF8),
                new HttpTransportBindingElement());
        }

        /// <summary>
        /// Hosts a new stand-in at the address, on that binding, and opens it.
        /// </summary>
        public static ServiceHost Open(string address)
        {
            ServiceHost host = new ServiceHost(new StandInPrintService());
            host.AddServiceEndpoint(typeof(IPrintService), CreateBinding(), address);
            host.Open();
            return host;
        }

        public DataTable 打印系统采购商登录(string 用户账号, string 密码)
        {
            return Rows("采购商", r => r["用户账号"].ToString() == 用户账号 && r["密码"].ToString() == 密码);
        }

        public DataTable 打印系统查询行程单号(long 采购商ID, string 行程单号)
        {
            return Rows("行程单", r => r["采购商ID"].ToString() == 采购商ID.ToString()
                && (string.IsNullOrEmpty(行程单号) || r["行程单号"].ToString() == 行程单号));
        }

        public DataTable 打印系统入库查询行程单号范围是否存在(string 行程单开始号, string 行程单结束号, int 客户主键)
        {
            long start = long.Parse(行程单开始号), end = long.Parse(行程单结束号);
            return Rows("行程单", r =>
            {
                long number = long.Parse(r["行程单号"].ToString());
                return r["采购商ID"].ToString() == 客户主键.ToString() && number >= start && number <= end;
            });
        }

        public DataTable 打印系统更新行程单创建信息(long 主键, string 票号, string 创建信息, int 创建状态, string 创建时间)
        {
            return Update("行程单", "主键", 主键.ToString(), r =>
            {
                r["票号"] = 票号;
                r["创建信息"] = 创建信息;
                r["创建状态"] = 创建状态.ToString();
                r["创建时间"] = 创建时间;
            });
        }

        public DataTable 打印系统更新行程单打印信息(long 行程单主键, string 打印信息, int 打印状态, string 打印时间)
        {
            return Update("行程单", "主键", 行程单主键.ToString(), r =>
            {
                r["打印信息"] = 打印信息;
                r["打印状态"] = 打印状态.ToString();
                r["打印时间"] = 打印时间;
            });
        }

        public DataSet 查询申请自提行程单订单(string 设备卡号)
        {
            DataSet result = new DataSet(data.DataSetName);
            result.Tables.Add(Rows("申请自提行程单", r => r["设备卡号"].ToString() == 设备卡号));
            return result;
        }

        public DataTable 更新申请自提行程单数据(int 票号主键, int 行程单主键, string 国内订单编号, string 行程单号, int 行程单状态, string 备注)
        {
            return Update("申请自提行程单", "票号主键", 票号主键.ToString(), r =>
            {
                r["行程单主键"] = 行程单主键.ToString();
                r["国内订单编号"] = 国内订单编号;
                r["行程单号"] = 行程单号;
                r["行程单状态"] = 行程单状态.ToString();
                r["备注"] = 备注;
            });
        }

        private DataTable Rows(string table, Func<DataRow, bool> match)
        {
            lock (data)
            {
                DataTable result = data.Tables[table].Clone();
                foreach (DataRow row in data.Tables[table].Rows)
                {
                    if (match(row)) result.ImportRow(row);
                }
                return result;
            }
        }

        private DataTable Update(string table, string key, string value, Action<DataRow> change)
        {
            lock (data)
            {
                foreach (DataRow row in data.Tables[table].Rows)
                {
                    if (row[key].ToString() == value) change(row);
                }
                return Rows(table, r => r[key].ToString() == value);
            }
        }
    }
}
