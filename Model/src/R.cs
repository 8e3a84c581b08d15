/*
 * Provides the user-interface texts and a default font name through static members of two nested
 * static classes, so no instance is ever needed. iString holds one public static string per
 * message, label, caption and title, mostly in Chinese, grouped by the window or feature that
 * shows them. It also has two overloads that turn a device type, given as a raw integer or as a
 * SolarType.EDeviceType value, into its display name. Both overloads read the devicetype_ fields
 * at call time, so whatever was last assigned to those fields is what they return. Several texts
 * carry string.Format placeholders and need the matching number and type of arguments. iFont
 * exposes one font name, chosen once from the installed UI culture.
 */
namespace Model
{
    /// <summary>
    /// Holds the interface texts and the default font as static members.
    /// </summary>
    public sealed class R
    {
        /// <summary>
        /// 字符串资源
        /// </summary>
        public static class iString
        {
            /// <summary>
            /// Casts the raw id without checking it, so any id outside the enum falls to the
            /// default branch and yields devicetype_NONE.
            /// </summary>
            public static string getDeviceTypeString(int deviceTypeId) {
                // The explicit cast sends this call to the enum overload below; without it the int
                // argument would match this same method again and recurse until the stack
                // overflows. C# allows casting an integer that names no member, so nothing is
                // thrown here: an id equal to the numeric value of METER returns devicetype_METER,
                // and an id matching no member reaches the default branch.
                return getDeviceTypeString((SolarType.EDeviceType)deviceTypeId);
            }
            /// <summary>
            /// Maps each known device type to its display name; any other value, including
            /// undefined casts, gets the "unable to get" text.
            /// </summary>
            public static string getDeviceTypeString(SolarType.EDeviceType e)
            {
                // Each case returns the field's current reference rather than a value captured at
                // startup, so reassigning, say, devicetype_BUSBOX at run time changes what every
                // later call returns. Only five members are listed; any other member the enum
                // defines falls to default as well.
                switch (e)
                {
                    case SolarType.EDeviceType.INVERTOR:
                        return devicetype_INVERTOR;
                    case SolarType.EDeviceType.METER:
                        return devicetype_METER;
                    // METER_INVERTOR is matched as its own member and gets its own text, not the
                    // text of METER or of INVERTOR.
                    case SolarType.EDeviceType.METER_INVERTOR:
                        return devicetype_METER_INVERTOR;
                    case SolarType.EDeviceType.ENVIRONMENT:
                        return devicetype_ENVIRONMENT;
                    case SolarType.EDeviceType.BUSBOX:
                        return devicetype_BUSBOX;
                    default:
                        // devicetype_NONE holds the same text as main_unableGet, but they are
                        // separate fields, so changing one leaves the other unchanged.
                        return devicetype_NONE;
                }
            }

            /// <summary>
            /// These texts are public static fields rather than constants, so they can be
            /// reassigned at run time, and every reader sees the new value.
            /// </summary>
            public static string common_system = "系统";
            /// <summary>
            /// start_communication, main_start and Menue_start below hold similar but not identical
            /// wording in separate fields, so each place that shows a start text has to be edited
            /// on its own.
            /// </summary>
            public static string common_system_start = "程序启动";
            public static string common_system_stop = "程序停止";
            /// <summary>
            /// Button captions for confirming and cancelling; FormCommandList_ok holds a different
            /// caption for the confirm button in its own window.
            /// </summary>
            public static string common_ok = "确定";
            public static string common_cancel = "取消";
            public static string common_device = "设备";
            public static string common_signal = "信号";
            public static string common_time = "时间";
            public static string common_view = "查看";
            public static string common_export = "导出";
            public static string common_print = "打印";
            /// <summary>
            /// Label for the number of rows shown on one page of a data table.
            /// </summary>
            public static string common_pageSize = "每页数据条数";
            /// <summary>
            /// Same request as historyData_firstAddDevice with slightly different wording; the two
            /// are separate fields.
            /// </summary>
            public static string common_addDevice = "请先添加一个设备";
            public static string common_error = "错误";
            public static string common_reminder = "提示";
            /// <summary>
            /// Ends in a full-width colon with no trailing space, so a state text appended to it,
            /// such as common_connectFail or common_notConnect, follows the colon directly.
            /// </summary>
            public static string common_connectState = "连接状态：";
            public static string common_connectFail = "连接失败";
            public static string common_connectSuccess = "连接成功";
            /// <summary>
            /// Same text as realTime_disconnected, kept in a separate field.
            /// </summary>
            public static string common_notConnect = "未连接";
            /// <summary>
            /// Currency symbol shown next to money amounts; main_currencyUnit holds the written
            /// form of the unit.
            /// </summary>
            public static string common_unit = "¥";
            /// <summary>
            /// Same text as FormBatchControl_checkbox_select_all; changing one does not change the
            /// other.
            /// </summary>
            public static string common_All = "全选";
            public static string common_rename = "重命名";
            /// <summary>
            /// The export pair and the operation pair each have a success and a failure text that
            /// end with a full-width exclamation mark.
            /// </summary>
            public static string common_export_success = "导出成功！";
            public static string common_export_failed = "导出失败！";
            public static string common_operation_success = "操作成功！";
            public static string common_operation_failed = "操作失败！";
            /// <summary>
            /// Validation message for an empty name; Unit_NameMustLessThan20 covers the opposite
            /// limit for unit names.
            /// </summary>
            public static string common_tip_name_required = "名称不能为空！";
            public static string common_choose = "请选择";

            /// <summary>
            /// Short station label; system_pvPowerPlant holds a longer station title, so the two
            /// are not interchangeable.
            /// </summary>
            public static string station_name = "光伏电站";

            /// <summary>
            /// Captions for starting and stopping communication, separate from the menu and main
            /// window versions.
            /// </summary>
            public static string start_communication = "启动通讯";
            public static string stop_communication = "停止通讯";


            /// <summary>
            /// email_send_success ends with an exclamation mark while email_send_failed has none,
            /// so any code comparing shown text must use the exact field values.
            /// </summary>
            public static string email_send_success = "邮件发送成功！";
            public static string email_send_failed = "邮件发送失败";
            /// <summary>
            /// connect_success has the same text as realTime_connectNormal, while
            /// common_connectSuccess uses different wording; each is its own field.
            /// </summary>
            public static string connect_success = "连接正常";
            public static string connect_failed = "连接异常";
            /// <summary>
            /// Message for data that could not be decoded.
            /// </summary>
            public static string decode_error = "解码错误";

            /// <summary>
            /// Main window title text.
            /// </summary>
            public static string main_SolarMonitoSystem = "光伏监控系统";
            public static string main_start = "开始通信";
            public static string main_stop = "停止通信";
            public static string main_systemSet = "系统设置";
            public static string main_addDevice = "添加设备";
            public static string main_deleteDevice = "删除设备";
            public static string main_editDevice = "修改设备";
            /// <summary>
            /// Same text as Menue_fullScreen, kept in a separate field.
            /// </summary>
            public static string main_fullScreen = "全屏显示";
            public static string main_file = "文件";
            public static string main_data = "数据";
            public static string main_help = "帮助";
            public static string main_property = "属性";
            public static string main_exit = "退出";
            public static string main_OfficialWebsite = "官网";
            public static string main_Instructions = "说明书";
            public static string main_about = "关于软件";
            /// <summary>
            /// Ends in a full-width colon so the newest event text can follow it directly.
            /// </summary>
            public static string main_LatestEvent = "最新事件：";
            /// <summary>
            /// Ends in an ASCII colon, unlike main_LatestEvent, so the two labels do not line up
            /// character for character; main_day is the day unit for the run time count.
            /// </summary>
            public static string main_runTime = "运行时间:";
            public static string main_day = "天";

            /// <summary>
            /// Texts from main_openOfficWebError onward are messages for failures and confirmations
            /// in the main window.
            /// </summary>
            public static string main_openOfficWebError = "打开官网失败,未知错误!";
            public static string main_openFileFail = "打开文档失败!";
            /// <summary>
            /// Same text as devicetype_NONE; separate field.
            /// </summary>
            public static string main_unableGet = "无法获取";
            public static string main_selectCorrectNode = "请选择正确的节点!";
            /// <summary>
            /// Reads as a complete question only once the name of the node to delete and a question
            /// mark are appended after it.
            /// </summary>
            public static string main_confirmDeleteNode = "你确定删除";
            /// <summary>
            /// Asks the user to pick a device in the left tree first; main_selectCorrectNode is the
            /// shorter message for a wrong node type.
            /// </summary>
            public static string main_selectTreeNode = "请在左边设备列表中先选择一个设备！";
            public static string main_detailDeviceInfo = "设备详细信息";
            public static string main_detailAlarmInfo = "告警详细信息";
            /// <summary>
            /// These two messages block parameter setting and the detailed settings page while
            /// communication with the device has failed.
            /// </summary>
            public static string main_communictFailCannotSetParam = "通讯失败不能进行参数设置!";
            public static string main_communictFailCannotInputSetPage = "设备通讯失败不能进入详细设置页面";

            /// <summary>
            /// Label for emission reduction; main_cumulativeMitig is the running total version.
            /// </summary>
            public static string main_mitigation = "减排";
            public static string main_stationView = "电站概览";
            public static string main_currencyUnit = "元";
            /// <summary>
            /// Cumulative reduction and this year's generation shown on the station overview.
            /// </summary>
            public static string main_cumulativeMitig = "累计减排";
            public static string main_AnnualGenera = "本年发电量";

            //根节点菜单
            public static string main_root_expandall = "展开所有";
            /// <summary>
            /// Pairs with main_root_expandall; both are captions for the root node menu.
            /// </summary>
            public static string main_root_collapse = "折叠所有";

            //菜单_菜单
            public static string Menue_device = "设备";
            /// <summary>
            /// Menu captions; Menue_device has the same text as common_device but is a separate
            /// field.
            /// </summary>
            public static string Menue_data = "数据";
            public static string Menue_help = "帮助";
            public static string Menue_start = "开始通讯";
            public static string Menue_stop = "停止通讯";
            public static string Menue_systemSet = "系统设置";
            /// <summary>
            /// Menue_addDevice uses different wording from main_addDevice for the same action.
            /// </summary>
            public static string Menue_addDevice = "增加设备";
            public static string Menue_deleteDevice = "删除设备";
            public static string Menue_editDevice = "修改设备";
            /// <summary>
            /// Menu entries that open the real-time curve, history curve, energy statistics,
            /// history data and history event views; their window titles use realTime_line,
            /// history_line, energy_statastic, historyData and historyEvent.
            /// </summary>
            public static string Menue_realTimeLine = "实时曲线";
            public static string Menue_historyLine = "历史曲线";
            public static string Menue_energyStatic = "发电统计";
            public static string Menue_historyData = "历史数据";
            public static string Menue_historyEvent = "历史事件";
            public static string Menue_fullScreen = "全屏显示";

            //系统设置界面
            public static string system_normal = "常规";
            /// <summary>
            /// Tab names of the settings window: general, mail server and mail recipients.
            /// </summary>
            public static string system_mailServeSet = "邮件服务器设置";
            public static string system_mailRecvSet = "邮件接收人设置";
            /// <summary>
            /// Two separate switches: alarm pop-up and alarm mail.
            /// </summary>
            public static string system_alarmPopRemind = "告警弹框提醒";
            public static string system_alarmMailRemind = "告警邮件提醒";
            public static string system_emailAlarm = "光伏监控邮件告警";
            /// <summary>
            /// Label for starting the program when the computer starts.
            /// </summary>
            public static string system_automatStart = "开机自启动";
            /// <summary>
            /// Title shown in full-screen mode; system_fullScreenTitleNotEmpty is its validation
            /// message.
            /// </summary>
            public static string system_fallScreenTitle = "全屏界面电站标题";
            public static string system_pvPowerPlant = "太阳能光伏电站";
            /// <summary>
            /// Full-screen switch frequency; system_switchFrequentNotEmpty is its validation
            /// message.
            /// </summary>
            public static string system_switchFrquency = "全屏界面切换频率";
            /// <summary>
            /// Price label; system_priceNotEmpty and system_priceMoreThanZero are its validation
            /// messages.
            /// </summary>
            public static string system_ElecPrice = "当前电价：";
            /// <summary>
            /// Caption for restoring default settings.
            /// </summary>
            public static string system_default = "恢复默认";
            public static string system_accountSet = "账号设置:";
            /// <summary>
            /// SMTP server and port labels; the port message system_SMTPortRange covers 1 to 65535.
            /// </summary>
            public static string system_smtpServe = "SMTP服务器:";
            public static string system_smtpPort = "SMTP服务器端口:";
            /// <summary>
            /// The label states the unit as milliseconds, so five seconds is typed as 5000.
            /// </summary>
            public static string system_timeOut = "超时时间(毫秒):";
            public static string system_account = "账户名:";
            public static string system_password = "密码:";
            public static string system_mailTitle = "邮件标题";
            /// <summary>
            /// Labels for SSL use, the test mail address and sending it; system_yes and system_no
            /// are the answer texts.
            /// </summary>
            public static string system_SSLencrypt = "使用SSL加密:";
            public static string system_testMail = "测试邮件:";
            public static string system_yes = "是";
            public static string system_no = "否";
            public static string system_send = "发送";
            /// <summary>
            /// Per-kWh reduction labels for SO2 and CO2; system_So2ValueNotEmpty,
            /// system_So2ValueMoreThanZero and the CO2 pair are their validation messages.
            /// </summary>
            public static string system_reductSo2 = "每kwH发电量减排SO2：";
            public static string system_reductCo2 = "每kwH发电量减排CO2：";
            /// <summary>
            /// Hint beside the test mail field: a receiving address is filled in to check that the
            /// account settings work.
            /// </summary>
            public static string system_testMailConfirm = "填写接收地址用于测试账号是否设置正确";
            /// <summary>
            /// Labels used by the mail account list for its account column and edit actions.
            /// </summary>
            public static string system_number = "账号:";
            public static string system_delete = "删除";
            public static string system_edit = "修改";
            public static string system_priceNotEmpty = "电价不能为空";
            /// <summary>
            /// The validation texts below state ranges such as price above 0, SMTP port 1-65535 and
            /// timeout 500 ms to 20 s; these strings only describe the rules, and the checks that
            /// enforce them live elsewhere.
            /// </summary>
            public static string system_priceMoreThanZero = "价格必须为大于0的数字！";
            /// <summary>
            /// Each value has a pair of messages: one for an empty entry and one for a value that
            /// is not above zero.
            /// </summary>
            public static string system_co2ValueNotEmpty = "CO2不能为空！";
            public static string system_co2ValueMoreThanZero = "CO2必须为大于0的数字！";
            public static string system_So2ValueNotEmpty = "SO2不能为空！";
            public static string system_So2ValueMoreThanZero = "SO2必须为大于0的数字！";
            public static string system_fullScreenTitleNotEmpty = "全屏界面电站标题不能为空!";
            public static string system_switchFrequentNotEmpty = "全屏界面切换频率不能为空！";
            /// <summary>
            /// SMTP address and port empty-value messages.
            /// </summary>
            public static string system_SMTPaddrNotEmpty = "SMTP服务器地址不能为空！";
            public static string system_SMTPortNotEmpty = "SMTP服务器端口不能为空！";
            /// <summary>
            /// Port range in this message matches the full range of a TCP port number.
            /// </summary>
            public static string system_SMTPortRange = "SMTP服务器端口必须在1-65535之间！";
            public static string system_timeOutNotEmpty = "超时时间不能为空!";
            /// <summary>
            /// 500 ms to 20 s means 500 to 20000 ms, far wider than the device timeout range in
            /// system_outTimeRange.
            /// </summary>
            public static string system_timeOUtRange = "超时时间必须在500毫秒至20秒之间！";
            /// <summary>
            /// Empty-value messages for user name, password and mail title.
            /// </summary>
            public static string system_userNameNotEMpty = "用户名不能为空！";
            public static string system_passwordNotEmpty = "密码不能为空！";
            public static string system_mailTitleNotEmpty = "邮件标题不能为空！";
            /// <summary>
            /// Shown when the test mail address has the wrong format; system_inputCorrectMail is a
            /// similar message for recipient addresses.
            /// </summary>
            public static string system_testMailFormatError = "测试邮件接收地址格式不正确！";
            public static string system_testMailSendSuccess = "测试邮件发送成功！";
            public static string system_testMailSendFail = "测试邮件发送失败!";
            public static string system_databaseOperatorError = "操作数据库错误!";
            /// <summary>
            /// The edit action works on exactly one account: more than one or none selected each
            /// gets its own message.
            /// </summary>
            public static string system_onlyEditOneAccount = "你只能对一个账户进行修改!";
            public static string system_mustSelectOneAccount = "你必须选择一个有效用户!";
            public static string system_recvMail = "接收邮件";
            /// <summary>
            /// Prompt for choosing which alarm events a recipient subscribes to.
            /// </summary>
            public static string system_choiceAlarmEvent = "请选择需要订阅的事件：";
            public static string system_eventRecvSet = "事件接收设置(编辑)";
            public static string system_inputCorrectMail = "请输入正确的邮箱接收地址！";
            public static string system_emilAccountList = "Email账号列表";
            /// <summary>
            /// The label says a language change applies only after a restart; iFont.FontDefault
            /// below is likewise fixed on first use.
            /// </summary>
            public static string system_langSwitch = "界面语言切换(重启有效)";
            /// <summary>
            /// Device read and write timeouts share the range in system_outTimeRange, separate from
            /// the mail timeout range in system_timeOUtRange.
            /// </summary>
            public static string system_readOutTime = "设备读数据超时时间：";
            public static string system_writeOutTime = "设备写数据超时时间：";
            /// <summary>
            /// This range is in milliseconds, the same unit as the read and write timeouts on
            /// DeviceData.
            /// </summary>
            public static string system_outTimeRange = "超时时间应在[2000,10000]";

            //电站属性
            public static string stationProperty = "电站属性";
            /// <summary>
            /// Station property labels; the database size is followed by stationProperty_bytes.
            /// </summary>
            public static string stationPorperty_deviceAmount = "接入设备数量";
            public static string stationPorperty_stionCapacity = "电站容量";
            public static string stationPorperty_stationDatabaseSize = "电站数据库大小";
            /// <summary>
            /// Starts with a space because it is appended directly after a number.
            /// </summary>
            public static string stationProperty_bytes = " 字节";

            //FormAddDevice增加设备
            public static string addDevice_type = "类型";
            public static string addDevice_name = "名称";
            /// <summary>
            /// Contains two spaces inside the word, unlike addDevice_devCapacity; both are labels
            /// for device capacity.
            /// </summary>
            public static string addDevice_Capcity = "容  量";
            public static string addDevice_deviceName = "设备名称:";
            public static string addDevice_deviceType = "设备类型:";
            /// <summary>
            /// Option to generate the device name automatically.
            /// </summary>
            public static string addDevice_automaitcal = "自动产生设备名称";
            public static string addDevice_connectType = "连接方式";
            /// <summary>
            /// Connection choices: network port, serial port, and addDevice_OtherConnect as a third
            /// option.
            /// </summary>
            public static string addDevice_internet = "网口(TCP/IP)";
            public static string addDevice_serial = "串口";
            /// <summary>
            /// IP and port labels; editDevice_correctIp and editDevice_portRange are their
            /// validation messages.
            /// </summary>
            public static string addDevice_IPaddress = "IP地址";
            public static string addDevice_port = "端口号";
            public static string addDevice_detailSet = "详细设置";
            public static string addDevice_devCapacity = "设备容量:";
            public static string addDevice_setUpTime = "安装时间:";
            /// <summary>
            /// Device address label; editDevice_addrRange gives its 1 to 255 rule.
            /// </summary>
            public static string addDevice_devAddress = "设备地址:";
            /// <summary>
            /// Storage interval label; editDevice_second and editDevice_min are its unit texts.
            /// </summary>
            public static string addDevice_storeInv = "存储间隔:";
            /// <summary>
            /// Serial settings labels; editDevice_noParity, editDevice_oddParity and
            /// editDevice_evenParity are the three parity choices.
            /// </summary>
            public static string addDevice_baudRate = "波特率:";
            public static string addDevice_dataBits = "数据位:";
            public static string addDevice_checkBits = "校验位:";
            public static string addDevice_stopBits = "停止位:";
            /// <summary>
            /// The limit of 300 devices appears only in this message text; changing the actual
            /// limit means editing this string as well.
            /// </summary>
            public static string addDevice_maxAmount = "超过添加设备最大300台容量";
            /// <summary>
            /// Shown when no valid device type is chosen.
            /// </summary>
            public static string addDevice_chooseDevice = "请选择正确的设备类型";
            /// <summary>
            /// addDevice_Supplier and addDevice_vender are two separate labels for the device
            /// maker.
            /// </summary>
            public static string addDevice_Supplier = "设备厂家";
            /// <summary>
            /// Font name kept as a text resource, separate from iFont.FontDefault.
            /// </summary>
            public static string addDevice_SimSun = "SimSun";
            /// <summary>
            /// Slave address label; addDevice_salveExist is appended after a conflicting address.
            /// </summary>
            public static string addDevice_slaveAddr = "从机地址";
            public static string addDevice_createTime = "创建时间：";
            public static string addDevice_vender = "供应商：";
            public static string addDevice_addDeviceSuccess = "添加设备成功!";
            /// <summary>
            /// Shown right after the conflicting slave address, so it starts without a subject.
            /// </summary>
            public static string addDevice_salveExist = "已存在，请更改";
            public static string addDevice_OtherConnect = "其他";
            /// <summary>
            /// Label for how a communication break is detected, with two choices: data break or
            /// link break.
            /// </summary>
            public static string addDevice_interruptType = "通信中断方式：";
            public static string addDevice_dataInterrupt = "数据中断";
            public static string addDevice_linkInterrupt = "链路中断";

            //FormEditDevice编辑设备
            public static string editDevice_second = "秒";
            /// <summary>
            /// Time unit texts for the storage interval: seconds and minutes.
            /// </summary>
            public static string editDevice_min = "分钟";
            public static string editDevice_noParity = "无校验";
            public static string editDevice_oddParity = "奇校验";
            public static string editDevice_evenParity = "偶校验";
            /// <summary>
            /// Device address limit of 1-255 fits inside the UInt16 slaveId field on DeviceData.
            /// </summary>
            public static string editDevice_addrRange = "设备地址必须在1-255之间！";
            /// <summary>
            /// A name of 2 or 26 characters is outside this stated range; 3 and 25 are both inside.
            /// </summary>
            public static string editDevice_nameRange = "设备名称必须为3-25个字符！";
            public static string editDevice_correctIp = "请输入正确的IP地址！";
            /// <summary>
            /// States the same 1 to 65535 port range as system_SMTPortRange, with different
            /// wording.
            /// </summary>
            public static string editDevice_portRange = "端口号请输入[1,65535]之间的整数！";
            /// <summary>
            /// Longer form of addDevice_salveExist for the edit window.
            /// </summary>
            public static string editDevice_exitDeviceAddr = "已存在相应从机的设备地址，请更改相关参数!";
            public static string editDevice_editSuccess = "修改成功!";
            public static string editDevice_editFail = "修改失败！";
            public static string editDevice_deviceaddr = "设备地址";
            /// <summary>
            /// Label for the amount of data a device uses, next to its device address and
            /// properties.
            /// </summary>
            public static string editDevice_dataSize = "数据占用大小";
            public static string editDevice_devProperty = "设备属性";

            //实时曲线
            public static string realTime_line = "实时曲线";
            /// <summary>
            /// Real-time curve labels; realTime_disconnected has the same text as
            /// common_notConnect.
            /// </summary>
            public static string realTime_connectState = "连接状态";
            public static string realTime_Initializ = "初始化";
            public static string realTime_connectNormal = "连接正常";
            public static string realTime_disconnected = "未连接";
            public static string realTime_timeRange = "时间范围";
            /// <summary>
            /// Start and pause captions for the real-time curve.
            /// </summary>
            public static string realTime_start = "启动";
            public static string realTime_suspend = "暂停";

            //历史曲线
            public static string history_line = "历史曲线";
            /// <summary>
            /// The history curve needs both a device and a signal chosen first.
            /// </summary>
            public static string history_choiceDevSig = "请先选择设备和信号";
            public static string history_deviceNotExist = "当前选择的设备不存在";
            public static string history_noData = "当前时间段内没有数据!";
            /// <summary>
            /// Ends in a full-width colon, so the failure reason follows it.
            /// </summary>
            public static string history_getDataFailed = "获取数据失败!原因如下：";

            //发电统计
            public static string energy_statastic = "发电统计";
            /// <summary>
            /// energy_all and energy_total label the whole range; energy_year and energy_month are
            /// single-character units, e.g. 2023 followed by energy_year gives "2023年".
            /// </summary>
            public static string energy_all = "全部";
            public static string energy_total = "总";
            public static string energy_year = "年";
            public static string energy_month = "月";
            public static string energy_energy = "发电量";
            /// <summary>
            /// Shown when the energy statistics query fails.
            /// </summary>
            public static string energy_queryError = "查询遇到错误!";

            //历史数据
            public static string historyData = "历史数据";
            /// <summary>
            /// historyData_time has the same text as common_time, in a separate field.
            /// </summary>
            public static string historyData_firstAddDevice = "请先添加设备";
            public static string historyData_time = "时间";
            /// <summary>
            /// Captions for exporting several signals or a single one.
            /// </summary>
            public static string historyData_exportAll = "导出多个";
            public static string histroyData_exportSignal = "导出单个";

            //历史事件
            public static string historyEvent = "历史事件";
            public static string historyEvent_eventTime = "事件时间";
            public static string historyEvent_eventDescrip = "事件描述";
            /// <summary>
            /// Same text as common_system, used as the source of system events in the event list.
            /// </summary>
            public static string historyEvent_system = "系统";

            //全屏界面
            public static string fullScreen_enterFullScreen = "你已经进入全屏模式。   退出全屏模式（F11）";
            /// <summary>
            /// Same text as inverter_activePower, kept in a separate field.
            /// </summary>
            public static string fullScreen_activePower = "有功功率";
            public static string fullScreen_capacity = "容量";
            public static string fullScreen_todayEnergy = "当日发电量";
            public static string fullScreen_totalEnergy = "总发电量";
            /// <summary>
            /// Income texts for the day and in total; money units come from common_unit and
            /// main_currencyUnit.
            /// </summary>
            public static string fullScreen_dayIncome = "日收益";
            public static string fullScreen_totalIncome = "总收益";
            public static string fullScreen_todayPowerLine = "当日功率曲线";
            public static string fullScreen_annualPowerGeneration = "年度发电量";
            /// <summary>
            /// Both texts start mid-phrase: a year number goes in front of
            /// fullScreen_monthPowerGeneration, e.g. "2023" + text, and a month number in front of
            /// fullScreen_dayPreMonthPower.
            /// </summary>
            public static string fullScreen_monthPowerGeneration = "年每月发电量";
            public static string fullScreen_dayPreMonthPower = "月每日发电量";
            /// <summary>
            /// Daily and total CO2 and SO2 reduction labels for full-screen mode.
            /// </summary>
            public static string fullScreen_dayReduceCO2 = "当日减排CO2";
            public static string fullScreen_dayReduceSO2 = "当日减排SO2";
            public static string fullScreen_totalReduceCO2 = "总减排CO2";
            public static string fullScreen_totalReduceSO2 = "总减排SO2";

            //导出和打印
            public static string export_noData = "当前条件下没有任何数据!";
            /// <summary>
            /// Shown when no printer is installed, separate from the print preview failure message.
            /// </summary>
            public static string export_noPrint = "没有安装打印机";
            public static string export_preViewFail = "打印s预览失败";

            //批量导出
            public static string batchExport_data = "数据导出";
            /// <summary>
            /// Batch export window texts; batchExport_item_dataRecord and
            /// batchExport_item_EventRecord are the two record kinds.
            /// </summary>
            public static string batchExport = "批量导出";
            public static string batchExport_record = "记录：";
            public static string batchExport_item_dataRecord = "数据记录";
            public static string batchExport_item_EventRecord = "事件记录";
            public static string batchExport_date = "日期：";
            /// <summary>
            /// Shown when no save path or no device is chosen.
            /// </summary>
            public static string batchExport_paramError = "未选择保存路径或者未选择设备";
            /// <summary>
            /// Confirms a forced exit while export data is still being packed.
            /// </summary>
            public static string batchExport_package = "数据还在打包中，你确定要强制退出吗？";
            public static string batchExport_leastSelect = "请至少选择一个设备!";
            /// <summary>
            /// Together with batchExport_Warn this describes a limit of seven days for a batch
            /// export.
            /// </summary>
            public static string batchExport_timeSpan = "结束日期必须大于开始日期，且时间跨度最大7天!";
            /// <summary>
            /// By this wording, a span of exactly seven days is allowed and eight is not.
            /// </summary>
            public static string batchExport_Warn = "注意：最大支持时间跨度7天";

            //批量删除
            public static string batchDelete = "设备批量删除";
            /// <summary>
            /// States a precondition: communication has to be stopped before a batch delete.
            /// </summary>
            public static string btachDelete_stopCommunic = "批量删除前，请先停止通讯！";
            public static string batchDelete_Device = "删除设备";
            /// <summary>
            /// Confirmation asked before deleting the chosen devices.
            /// </summary>
            public static string batchDelete_ConfirmDelete = "确认删除所选设备？";

            //Progrm
            public static string program_initilizFail = "QualeRo初始化失败，请查看运行日志。";
            /// <summary>
            /// Program start messages: failed initialisation, a mutex not released, the program
            /// already running, and a port already in use.
            /// </summary>
            public static string program_mutexNotReleax = "互斥量没有被释放！";
            public static string program_qualeRoOpen = "监控系统已经启动！";
            public static string program_portIsRunning = "指定的端口已经在运行";
           
            //监控系统log
            public static string Monitor_systemStart = "系统>>启动通讯";
            /// <summary>
            /// Log texts put the actor before "&gt;&gt;": the system for a start and the user for a
            /// stop.
            /// </summary>
            public static string Monitor_userStop = "用户>>停止通讯";
            
            //关于
            public static string about = "关于";
            /// <summary>
            /// Labels for the about window; about_lang holds a language code.
            /// </summary>
            public static string about_version = "版本";
            public static string about_lang = "CN";
            /// <summary>
            /// Title and description shown in the about window.
            /// </summary>
            public static string about_AssemblyTitle = "QualeRo 光伏集中监控系统";
            public static string about_AssemblyDescription = "本地光伏集中监控系统，详细使用说明请翻阅帮助文档。";

            //光伏报表
            public static string SolarReport_SolarReport = "光伏报表";
            /// <summary>
            /// Shown when the report project name is left empty.
            /// </summary>
            public static string SolarReport_MSG_ProjectRequired = "请填写项目名称！";
            /// <summary>
            /// Format string with four arguments: year, month and day (month and day padded to two
            /// digits), then the report name. Example: 2023, 5, 7, "X" gives "2023年05月07日X报表".
            /// </summary>
            public static string SolarReport_Excel_Title = "{0}年{1:d2}月{2:d2}日{3}报表";
            /// <summary>
            /// Sheet name built from a day value, e.g. 7 gives "7日".
            /// </summary>
            public static string SolarReport_SheetName = "{0}日";
            /// <summary>
            /// Column headers for daily, month-to-date and total energy, all in kW·h.
            /// </summary>
            public static string SolarReport_ColumnName_DayEnergy = "当日（kW·h)";
            public static string SolarReport_ColumnName_MonthEnergy = "本月累计（kW·h)";
            public static string SolarReport_ColumnName_TotalEnergy = "总累计（kW·h)";

            // 定义分区
            public static string Unit_NewUnit = "新建分区";
            /// <summary>
            /// Unit menu captions for creating, renaming, editing and deleting a unit.
            /// </summary>
            public static string Unit_RenameUnit = "重命名分区";
            public static string Unit_EditUnit = "编辑分区";
            public static string Unit_DeleteUnit = "删除分区";
            public static string Unit_Unit = "分区：";
            public static string Unit_UnitName = "分区名称：";
            /// <summary>
            /// Item meaning no unit, set off by double dashes on both sides.
            /// </summary>
            public static string Unit_NoUnit = "--不分区--";
            /// <summary>
            /// Describes a unit name limit of 20 characters.
            /// </summary>
            public static string Unit_NameMustLessThan20 = "名称不能超过20个字！";
            /// <summary>
            /// Lists of devices outside any unit and of the current units.
            /// </summary>
            public static string Unit_DevicesNotInUnit = "未分区设备：";
            public static string Unit_CurrentUnits = "当前分区：";
            public static string Unit_ClearUnitDevices = "清空分区";
            public static string Unit_ConfirmDeleteUnit = "你确定要删除当前选定的分区吗？";
            /// <summary>
            /// Second question after Unit_ConfirmDeleteUnit: whether the unit's devices are deleted
            /// too.
            /// </summary>
            public static string Unit_ConfirmDeleteUnitWithDevices = "同时删除分区下的设备？";
            /// <summary>
            /// Format string; argument 0 is the unit name.
            /// </summary>
            public static string Unit_Title_Unit ="分区：{0}";
            /// <summary>
            /// Unit summary titles for total power, daily energy and total energy.
            /// </summary>
            public static string Unit_Title_UnitTotalPower = "分区总功率";
            public static string Unit_Title_UnitDayEnergy = "分区日发电量";
            public static string Unit_Title_UnitTotalEnergy = "分区总发电量";
            /// <summary>
            /// Format string; argument 0 is the name put in front of the chart title.
            /// </summary>
            public static string Unit_Tilt_Chart = "{0}实时功率曲线";

            /// <summary>
            /// Texts for turning a device on and off.
            /// </summary>
            public static string device_turn_on = "开机";
            public static string device_turn_off = "关机";

            //逆变器
            public static string inverter_deviceInfo = "设备信息";
            /// <summary>
            /// Inverter page section titles.
            /// </summary>
            public static string inverter_detailParam = "详细参数";
            public static string inverter_dataDisplay = "数据显示";
            public static string inverter_activePower = "有功功率";
            /// <summary>
            /// Placeholder text shown while a value is still being read.
            /// </summary>
            public static string inverter_reading = "正在读取";
            public static string inverter_totalGenerat = "总发电量";
            public static string inverter_dayGernerat = "日发电量";
            public static string inverter_systemState = "系统状态";
            public static string inverter_alarmInfo = "告警信息";
            public static string inverter_baseInfo = "基本信息";
            public static string inverter_setParam = "设置参数";
            /// <summary>
            /// Caption for the startup and shutdown control.
            /// </summary>
            public static string inverter_StartupShutdown = "开关机";
            public static string inverter_moreSet = "更多设置";

            /// <summary>
            /// Inverter summary labels for power, capacity, emission reduction and savings.
            /// </summary>
            public static string inverter_currentPower = "当前功率";
            public static string inverter_totalCapacity = "总装机容量";
            public static string inverter_daySo2Emissions = "当日减排SO2";
            public static string inverter_totalSo2Emissions = "总减排SO2";
            public static string inverter_dayCo2Emissions = "当日减排CO2";
            public static string inverter_totalCo2Emissions = "总减排CO2";
            /// <summary>
            /// Savings texts; the money unit comes from common_unit and main_currencyUnit.
            /// </summary>
            public static string inverter_currentSave = "当前节省";
            public static string inverter_totalSave = "总节省";
            public static string inverter_power = "功率";
            public static string inverter_todayPowerLine = "功率曲线";
            public static string inverter_detail = "详细";
            public static string inverter_realTImeData = "实时数据";
            /// <summary>
            /// Day unit text for the inverter pages.
            /// </summary>
            public static string inverter_day = "日";

            //环境检测仪
            public static string environment_diaplay = "参数显示";

            //fensaza
            public static string fensaza_Parameterset = "参数设置";
            /// <summary>
            /// Device settings labels for current value, device language and power derating.
            /// </summary>
            public static string fensaza_currentValue = "当前值";
            public static string fensaza_deviceLanguage = "设备语言";
            public static string fensaza_powerDerating = "功率降额";

            public static string fensaza_energy = "发电量";
            /// <summary>
            /// Labels for the national standard code and the protection switches below.
            /// </summary>
            public static string fensaza_nationCode = "国家标准码";
            public static string fensaza_setValue = "设置值";
            public static string fensaza_activeIsland = "主动孤岛";
            public static string fensaza_ResidualCurrent = "残余电流保护";
            public static string fensaza_InverterDcCurrent = "逆变直流电流保护";
            public static string fensaza_PVInsulationProtection = "PV绝缘阻抗保护";
            public static string fensaza_relayDetection = "继电器检测";
            public static string fensaza_protectCountercurrent = "防逆流保护";
            public static string fensaza_setDefault = "默认设置";
            /// <summary>
            /// Range texts for inputs on the device settings pages; the limits themselves are
            /// checked elsewhere.
            /// </summary>
            public static string fensaza_inputRange = "输入范围应在[0,1000]";
            /// <summary>
            /// 999999999 has nine digits and stays below Int32.MaxValue of 2147483647, so a value
            /// in this range fits in an int.
            /// </summary>
            public static string fensaza_inputRange099 = "输入范围应在[0,999999999]";
            public static string fensaza_setSuccess = "设置成功";
            public static string fensaza_setFail = "设置失败";
            /// <summary>
            /// Enable and disable texts; fensaza_chinese and fensaza_english are the two device
            /// language choices.
            /// </summary>
            public static string fensaza_enable = "使能";
            public static string fensaza_disable = "禁止";
            public static string fensaza_chinese = "中文";
            public static string fensaza_english = "英文";

            public static string fensaza_deviceSet = "设备设置";
            public static string fensaza_set = "设置";
            public static string fensaza_controlEnable = "控制使能";
            public static string fensaza_enableSet = "使能设置";
            /// <summary>
            /// Actions that clear total energy or stored fault history on the device.
            /// </summary>
            public static string fensaza_clearTotalEnergy = "清除总发电量";
            public static string fensaza_clearHistoryFault = "清除历史故障";
            public static string fensaza_HistoryFault = "历史故障";
            /// <summary>
            /// Column headers for the fault history table.
            /// </summary>
            public static string fensaza_FaultName = "故障名称";
            public static string fensaza_FaultId = "故障ID";
            public static string fensaza_FaultValue = "故障值";
            public static string fensaza_FaultDownload = "故障下载";

            /// <summary>
            /// Labels for the version, firmware and product details of the device.
            /// </summary>
            public static string fensaza_Version = "版本";
            public static string fensaza_protcolVersion = "协议版本";
            public static string fensaza_FirmWareVersion = "固件版本";
            public static string fensaza_MonitorVersion = "监控版本";
            public static string fensaza_MainContrVersion = "主控版本";
            public static string fensaza_deviceName = "设备名称";
            public static string fensaza_deviceType = "设备类型";
            public static string fensaza_manufacturer = "生产商";
            public static string fensaza_trade = "商标";
            public static string fensaza_productCode = "机身码";
            public static string fensaza_productionDate = "产品日期";
            public static string fensaza_productBase = "生产基地";
            /// <summary>
            /// Grid connection limits; the unit is in each label, V for voltage and Hz for
            /// frequency.
            /// </summary>
            public static string fensaza_gridVol_H = "并网上限电压（V）：";
            public static string fensaza_gridVol_L = "并网下限电压（V）：";
            public static string fensaza_gridFreq_H = "并网上限频率（Hz）：";
            public static string fensaza_gridFreq_L = "并网下限频率（Hz）：";
            /// <summary>
            /// Label for setting the device clock.
            /// </summary>
            public static string fensaza_timeSet = "设备时间设置：";

            //EAKTF
            public static string eaktf_runState = "启停状态：";
            /// <summary>
            /// Labels for the run state and the work mode.
            /// </summary>
            public static string eaktf_workModel = "工作模式：";
            public static string eaktf_setSVG = "SVG设定";
            /// <summary>
            /// Settings labels for power factor, reactive power, active power limit and automatic
            /// grid voltage regulation.
            /// </summary>
            public static string eaktf_powerFactor = "功率因数";
            public static string eaktf_reactivePower = "无功功率调节";
            public static string eaktf_activePowerLimited = "有功功率限定";
            public static string eaktf_automaticGridVol = "自动电网电压调节";
            /// <summary>
            /// Kp and Ki are the proportional and integral parameters of the voltage regulation.
            /// </summary>
            public static string eaktf_AutomaticgridVolKp = "自动电网电压调节比例参数Kp";
            public static string eaktf_AutomaticgridVolKi = "自动电网电压调节积分参数Ki";
            public static string eaktf_LimitedPowerEnabled = "功率限定使能状态";
            /// <summary>
            /// Both texts end in a full-width colon, so the allowed range or list of decimal places
            /// is appended after them.
            /// </summary>
            public static string eaktf_inputValueRange = "输入值范围必须为：";
            public static string eaktf_decimalValue = "小数位必须为以下几个值：";
            public static string eaktf_closePowerSetFail = "关闭功率因素失败";
            /// <summary>
            /// Text for a rule that input must be a multiple of 20.
            /// </summary>
            public static string eaktf_integer20 = "输入值必须是20的整数倍!";
            /// <summary>
            /// Format string; arguments 0 and 1 are the inclusive lower and upper bounds.
            /// </summary>
            public static string eaktf_mustInteger = "该参数必须为 {0}~{1} 的整数！";
            /// <summary>
            /// State texts for normal and stopped.
            /// </summary>
            public static string eaktf_normal = "正常";
            public static string eaktf_stop = "停止";


            /// <summary>
            /// Same text as environment_diaplay; separate field.
            /// </summary>
            public static string ui_device_common_title = "参数显示";
            /// <summary>
            /// Fallback used by getDeviceTypeString for any type it does not list.
            /// </summary>
            public static string devicetype_NONE = "无法获取";
            /// <summary>
            /// Returned by getDeviceTypeString for the matching enum members.
            /// </summary>
            public static string devicetype_INVERTOR = "逆变器";
            public static string devicetype_METER = "智能电表";
            public static string devicetype_METER_INVERTOR = "智能电表(监控)";
            public static string devicetype_ENVIRONMENT = "环境监测仪";
            public static string devicetype_BUSBOX = "汇流箱";
        
            //FormBatchControl - 批量控制
            public static string FormBatchControl_title = "批量控制";
            /// <summary>
            /// Batch control window captions.
            /// </summary>
            public static string FormBatchControl_button_add = "添加命令";
            public static string FormBatchControl_button_remove = "移除命令";
            public static string FormBatchControl_button_common_command = "常用操作";
            public static string FormBatchControl_button_start = "开始";
            /// <summary>
            /// Same text as common_All.
            /// </summary>
            public static string FormBatchControl_checkbox_select_all = "全选";
            public static string FormBatchControl_label_targets = "控制对象：";
            public static string FormBatchControl_label_command_list = "命令列表：";
            /// <summary>
            /// Result texts: one for all succeeded, one for wrong parameters.
            /// </summary>
            public static string FormBatchControl_execute_success = "执行完毕，全部成功！";
            public static string FormBatchControl_execute_failed_params = "失败，参数错误！";
            /// <summary>
            /// Before a batch runs, at least one device and at least one command are needed.
            /// </summary>
            public static string FormBatchControl_one_device_required = "你最少要选择一个设备！";
            public static string FormBatchControl_one_command_required = "你最少要添加一条命令！";
            /// <summary>
            /// Confirms leaving while a task is still running.
            /// </summary>
            public static string FormBatchControl_in_task_exit = "当前任务还在处理中，你确定要退出？";
            public static string FormBatchControl_one_item_required = "你必须选择一项！";
            /// <summary>
            /// Format string; argument 0 is the list of failed devices, which begins on a new line
            /// after CRLF.
            /// </summary>
            public static string FormBatchControl_tip_result = "以下设备执行失败：\r\n {0}";
            
            //FormCommandList 常用命令
            public static string FormCommandList_title = "常用命令";
            /// <summary>
            /// Common command window texts.
            /// </summary>
            public static string FormCommandList_load_failed = "载入失败！";
            public static string FormCommandList_command_team_list = "常用组合列表：";
            public static string FormCommandList_command_in_team_list = "命令组包含列表：";
            /// <summary>
            /// The confirm button in this window is captioned "add", not common_ok.
            /// </summary>
            public static string FormCommandList_ok = "添加";

            //FormAddCommand - 增加命令
            public static string FormAddCommand_title = "增加命令";
            /// <summary>
            /// Labels for a command's name, function code, address and value.
            /// </summary>
            public static string FormAddCommand_label_name = "名称：";
            public static string FormAddCommand_label_fc = "功能码：";
            public static string FormAddCommand_label_address = "地址：";
            public static string FormAddCommand_label_value = "值：";
            /// <summary>
            /// A Modbus register address or value is 16 bits, so it lies in 0-65535 in decimal.
            /// </summary>
            public static string FormAddCommand_label_tip = "注意：十进制，0-65535";
            /// <summary>
            /// Caption for saving the command list under a new name.
            /// </summary>
            public static string FormAddCommand_save_as = "另存为";
        }

        /// <summary>
        /// 常用字体
        /// </summary>
        public static class iFont
        {

            /// <summary>
            /// 获取系统默认字体宋体或者arial
            /// </summary>
            private static string GetDefaultFont()
            {
                // Checks the UI culture the OS was installed with, not the current thread culture,
                // and only an exact match on "zh-CN" selects SimSun; every other culture,
                // including other Chinese ones, gets Arial.
                return System.Globalization.CultureInfo.InstalledUICulture.Name == "zh-CN" ? "宋体" : "Arial";
            }

            /// <summary>
            /// Evaluated once when the class is first used, so later changes to the system culture
            /// have no effect.
            /// </summary>
            public static readonly string FontDefault = GetDefaultFont();
        }
    }
}
