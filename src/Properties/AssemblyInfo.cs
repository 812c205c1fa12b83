// 库自行加载输出目录下的log4net.config，LogHelper的Info、Error、Trace三个logger在其中配置
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "log4net.config")]
