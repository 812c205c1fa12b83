namespace PrintSystem.PrintService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="PrintService.IPrintService")]
    public interface IPrintService {
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/查询申请自提行程单订单", ReplyAction="http://tempuri.org/IPrintService/查询申请自提行程单订单Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet 查询申请自提行程单订单(string 设备卡号);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/更新申请自提行程单数据", ReplyAction="http://tempuri.org/IPrintService/更新申请自提行程单数据Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 更新申请自提行程单数据(int 票号主键, int 行程单主键, string 国内订单编号, string 行程单号, int 行程单状态, string 备注);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/打印系统采购商登录", ReplyAction="http://tempuri.org/IPrintService/打印系统采购商登录Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 打印系统采购商登录(string 用户账号, string 密码);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/打印系统入库查询行程单号范围是否存在", ReplyAction="http://tempuri.org/IPrintService/打印系统入库查询行程单号范围是否存在Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 打印系统入库查询行程单号范围是否存在(string 行程单开始号, string 行程单结束号, int 客户主键);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/打印系统查询行程单号", ReplyAction="http://tempuri.org/IPrintService/打印系统查询行程单号Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 打印系统查询行程单号(long 采购商ID, string 行程单号);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/打印系统更新行程单创建信息", ReplyAction="http://tempuri.org/IPrintService/打印系统更新行程单创建信息Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 打印系统更新行程单创建信息(long 主键, string 票号, string 创建信息, int 创建状态, string 创建时间);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPrintService/打印系统更新行程单打印信息", ReplyAction="http://tempuri.org/IPrintService/打印系统更新行程单打印信息Response")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable 打印系统更新行程单打印信息(long 行程单主键, string 打印信息, int 打印状态, string 打印时间);
    }
}
