/*
 * Sets up the debugger form's working parts in one pass. It builds a serial-port wrapper tied to
 * the port-setting controls and the two log boxes, then one table of AT command descriptors for
 * the device's parameters. From that table it builds six AT_Cmd controls, one per tab panel. Each
 * AT_Cmd gets the same table, the same three transmit and line-read delegates, and a group name
 * matching the group tags inside the table entries, so every panel talks over the one serial link.
 * The table must be filled before the boxes are built and the boxes before paraCfgForm; bootInit
 * runs last, once all of these exist.
 */
using System.Net.Json;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace DTU_win7_debugger {
    public partial class MainForm {
        /// <summary>
        /// Needs the designer-created controls to exist already: the port combos, log boxes, six
        /// panels with their select controls, and the two trigger combos. Each is dereferenced
        /// here, so a null one throws a NullReferenceException. In the table below, "val"
        /// parameters carry their allowed range only in label text: UART0's defaults 1024 and 2
        /// fall inside 32~1024 and 1~2000. "hex" parameters count two characters per byte, so
        /// UTCFGFLG's default 3C2D3E is three bytes. NETCSQ is the only entry with a fixed query
        /// wait, 20000, in place of inq_wait_time.
        /// </summary>
        private void defaultInit()
        {
            // The wrapper is handed the port, baud, data-bit, stop-bit and parity combo boxes plus
            // the device search button, in that order. It is stored in this.uart, which the next
            // three lines configure before anything else in this method touches it.
            this.uart = new UartControl(this.combCom,this.combBaud, this.combData, this.combStop, this.combParity,this.btSearchDev);
            // Plain assignment, not +=, so uart_rcv_cb becomes the single handler held in g_rcv_cb
            // and any earlier one is replaced. The delegate type dataRcvBytes_cb_t fixes the
            // signature uart_rcv_cb has to keep.
            this.uart.g_rcv_cb = new UartControl.dataRcvBytes_cb_t(uart_rcv_cb);
            // Two different text boxes are handed over, txtTxLog to txBox and txtRxLog to rcvBox,
            // so the transmit and receive sides each have their own control.
            this.uart.txBox = this.txtTxLog;
            this.uart.rcvBox = this.txtRxLog;
            // gf is the same object as this, so the table stored through gf.at_info below is the
            // one read back as this.at_info when the six boxes are built. Each at_cmd_info gets,
            // in order: the command name and its modes ("inq" or "inq set"), then one label and
            // one kind ("str", "sel", "hex" or "val") per parameter. Next come a group tag such as
            // "MQTT,all" and a description, then the reply tokens for a query and for a set (null
            // on UTVER, UTIMEI and UTIMSI), a null, the query and set wait times, and a 0.
            MainForm gf = this;
            //...初始化参数			
            gf.at_info =new AT_Cmd.at_cmd_info[]{
                    new AT_Cmd.at_cmd_info(
                        "UTVER","inq",
                        new string[]{"集中器版本号"},
                        new string[]{ "str"},
                        "通用参数,all",
                        "查询集中器版本号",
                        new string[]{"OK\r\n","ERROR"},
                        null,null,
                        this.inq_wait_time,set_wait_time,0,
                        new string[][]{
                        new string[]{""} },
                        new string[]{""},null,true,false
                    ),
                    new AT_Cmd.at_cmd_info(
                        "PROTOCOL","inq set",
                        new string[]{"集中器运行的网络协议"},
                        new string[]{ "sel"},
                        "通用参数,all",
                        "查询设置集中器网络协议",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{"TCP/UDP协议,TCPUDP","标准MQTT协议,MQTT","阿里云MQTT协议,MQALI","OneNet MQTT协议,MQONENET","HTTP协议,HTTP" }},
                        new string[]{"TCPUDP"}
                    ),
                    new AT_Cmd.at_cmd_info(
                        "UTDATDIREN","inq set",
                        new string[]{"串口0与4G的数据流开关","串口1与4G的数据流开关"},
                        new string[]{ "sel","sel"},
                        "通用参数,all",
                        "查询设置电台数据流开关",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{"关闭,DISABLE","打开,ENABLE" },
                        new string[]{"关闭,DISABLE","打开,ENABLE" }},
                        new string[]{"DISABLE","DISABLE"},null,true,false
                    ),
                    new AT_Cmd.at_cmd_info(
                        "UTATPWD","inq set",
                        new string[]{"AT指令密码(长度不超过20的字符串"},
                        new string[]{ "str"},
                        "通用参数,all",
                        "查询设置AT指令密码",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,set_wait_time,0,
                        new string[][]{
                        new string[]{""}},
                        new string[]{""},null,false,true
                    ),
                     new AT_Cmd.at_cmd_info(
                        "UTCFGFLG","inq set",
                        new string[]{"进入配置模式标志(长度不超过20的HEX，两个十六进制字符为一个HEX)"},
                        new string[]{ "hex"},
                        "通用参数,all",
                        "查询设置从其他模式进入配置模式的串口帧",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,set_wait_time,0,
                        new string[][]{
                        new string[]{""}},
                        new string[]{"3C2D3E"},saveIntoCmdFlgWhenLoad,false,true
                    ),
                    new AT_Cmd.at_cmd_info(
                        "UART0","inq set",
                        new string[]{"波特率","数据位","停止位","校验位","串口打包长度(32~1024 bytes)","串口打包时间(1~2000 单位ms)"},
                        new string[]{"sel","sel","sel","sel","val","val"},
                        "串口参数,all",
                        "查询设置串口0参数",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{"115200,115200","921600,921600","460800,460800","230400,230400","57600,57600","38400,38400","19200,19200","9600,9600","4800,4800"},
                        new string[]{"8bits,8"},
                        new string[]{"1bits,1"},
                        new string[]{"无校验,NONE","奇校验,ODD","偶校验,EVEN"},
                        new string[]{""},
                        new string[]{""}},
                        new string[]{"115200","8","1","NONE","1024","2"}
                    ),
                    new AT_Cmd.at_cmd_info(
                        "UART1","inq set",
                        new string[]{"波特率","数据位","停止位","校验位","串口打包长度(32~1024 bytes)","串口打包时间(1~2000 单位ms)"},
                        new string[]{"sel","sel","sel","sel","val","val"},
                        "串口参数,all",
                        "查询设置串口1参数",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"}
                        ,null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{"115200,115200","921600,921600","460800,460800","230400,230400","57600,57600","38400,38400","19200,19200","9600,9600","4800,4800"},
                        new string[]{"8bits,8"},
                        new string[]{"1bits,1"},
                        new string[]{"无校验,NONE","奇校验,ODD","偶校验,EVEN"},
                        new string[]{""},
                        new string[]{""}
                    },new string[]{"115200","8","1","NONE","1024","2"})
                ,
                    new AT_Cmd.at_cmd_info(
                        "UART0SEP","inq set",
                        new string[]{"分隔符数据，如果不使用分隔符，请设置为空","是否输出分隔符"},
                        new string[]{"hex","sel"},
                        "串口参数,all",
                        "查询设置串口0输入分隔符",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{ ""},
                        new string[]{"不输出串口输入的分隔符到目标接口,FALSE","输出串口输入的分隔符到目标接口,TRUE"}},
                        new string[]{"","FALSE"}
                    ),
                    new AT_Cmd.at_cmd_info(
                        "UART1SEP","inq set",
                        new string[]{"分隔符数据，如果不使用分隔符，请设置为空","是否输出分隔符"},
                        new string[]{"hex","sel"},
                        "串口参数,all",
                        "查询设置串口1输入分隔符",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,this.set_wait_time,0,
                        new string[][]{
                        new string[]{ ""},
                        new string[]{"不输出串口输入的分隔符到目标接口,FALSE","输出串口输入的分隔符到目标接口,TRUE"}},
                        new string[]{"","FALSE"}
                    ),
                    new AT_Cmd.at_cmd_info(
                        "ETHCH1SP","inq set",
                        new string[]{"通讯协议","IP地址(长度不超过128的字符串)","端口号(0~65535)"},
                        new string[]{"sel","str","val"},
                        "TCP/UDP,all",
                        "查询设置SOCKET1(套接字)的目标地址参数",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,set_wait_time,0,
                        new string[][]{
                            new string[]{"关闭当前socket,DISABLE","TCP客户端,TCPC","UDP客户端,UDPC"},
                            new string[]{""},
                            new string[]{""}},
                        new string[]{"DISABLE","",""}
                    ),
                       new AT_Cmd.at_cmd_info(
                        "ETHCH2SP","inq set",
                        new string[]{"通讯协议","IP地址(长度不超过128的字符串)","端口号(0~65535)"},
                        new string[]{"sel","str","val"},
                        "TCP/UDP,all",
                        "查询设置SOCKET2(套接字)的目标地址参数",
                        new string[]{"OK\r\n","ERROR"},
                        new string[]{"OK\r\n","ERROR"},null,
                        this.inq_wait_time,set_wait_time,0,
                        new string[][]{
                            new string[]{"关闭当前socket,DISABLE","TCP客户端,TCPC","UDP客户端,UDPC"},
                            new string[]{""},
                            new string[]{""}},
                        new string[]{"DISABLE","",""}
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH1SERM","inq set",
                    new string[]{"modbus转换开关"},
                    new string[]{"sel"},
                    "TCP/UDP,all",
                    "查询设置SOCKET1(套接字)使用纯透传还是Modbus协议转换功能",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"关闭,DISABLE","打开,ENABLE"}},
                    new string[]{"DISABLE"},null,false,true
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH2SERM","inq set",
                    new string[]{"modbus转换开关"},
                    new string[]{"sel"},
                    "TCP/UDP,all",
                    "查询设置SOCKET2(套接字)使用纯透传还是Modbus协议转换功能",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"关闭,DISABLE","打开,ENABLE"}},
                    new string[]{"DISABLE"},null,false,true
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH1CACHT","inq set",
                    new string[]{"缓存时间(0~65534 s)"},
                    new string[]{"val"},
                    "TCP/UDP,all",
                    "查询设置SOCKET1(套接字)正在发送的数据包的缓存时间",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{"100"},null,false,true
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH2CACHT","inq set",
                    new string[]{"缓存时间(0~65534 s)"},
                    new string[]{"val"},
                    "TCP/UDP,all",
                    "查询设置SOCKET2(套接字)正在发送的数据包的缓存时间",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{"100"},null,false,true
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH1HTP","inq set",
                    new string[]{"心跳时间(0~65534 s)","心跳数据(长度不超过100的HEX，两个十六进制字符为一个HEX)"},
                    new string[]{"val","hex"},
                    "TCP/UDP,all",
                    "查询设置SOCKET1(套接字)的网络心跳包参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"0","417368696E696E67"}
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH2HTP","inq set",
                    new string[]{"心跳时间(0~65534 s)","心跳数据(长度不超过100的HEX，两个十六进制字符为一个HEX)"},
                    new string[]{"val","hex"},
                    "TCP/UDP,all",
                    "查询设置SOCKET2(套接字)的网络心跳包参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"0","417368696E696E67"}
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH1RGP","inq set",
                    new string[]{"注册包模式","注册包数据(长度不超过100的HEX，两个十六进制字符为一个HEX)"},
                    new string[]{"sel","hex"},
                    "TCP/UDP,all",
                    "查询设置SOCKET1(套接字)注册包参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"关闭,NONE","连接成功时发送,CONN","添加到每一数据包前,DT"},
                        new string[]{""}},
                    new string[]{"NONE","417368696E696E67"}
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH2RGP","inq set",
                    new string[]{"注册包模式","注册包数据(长度不超过100的HEX，两个十六进制字符为一个HEX)"},
                    new string[]{"sel","hex"},
                    "TCP/UDP,all",
                    "查询设置SOCKET2(套接字)注册包参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"关闭,NONE","连接成功时发送,CONN","添加到每一数据包前,DT"},
                        new string[]{""}},
                    new string[]{"NONE","417368696E696E67"}
                    ),
                new AT_Cmd.at_cmd_info(
                    "ETHCH1STC","inq set",
                    new string[]{"自动下线时间(0~65534 s)"},
                    new string[]{"val"},
                    "TCP/UDP,all",
                    "查询设置SOCKET1(套接字)短连接参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{"0"},null,false,true
                    ),
                
                new AT_Cmd.at_cmd_info(
                    "ETHCH2STC","inq set",
                    new string[]{"自动下线时间(0~65534 s)"},
                    new string[]{"val"},
                    "TCP/UDP,all",
                    "查询设置SOCKET2(套接字)短连接参数",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{"0"},null,false,true
                    ),
                new AT_Cmd.at_cmd_info(
                    "MQTTHOST","inq set",
                    new string[]{"MQTT服务器ip地址(长度不超过128的字符串)","MQTT服务器端口"},
                    new string[]{"str","val"},
                    "MQTT,all",
                    "查询设置要连接的MQTT服务器IP和端口",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"","0"}
                    ),
                new AT_Cmd.at_cmd_info(
                    "MQTTUSER","inq set",
                    new string[]{"MQTT用户名(长度不超过255的字符串),对于阿里云此参数填入ProductKey，对于OneNet此参数填入ProductID"},
                    new string[]{"str"},
                    "MQTT,all",
                    "查询设置要连接的MQTT用户名",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                new AT_Cmd.at_cmd_info(
                    "MQTTPWD","inq set",
                    new string[]{"MQTT密码(长度不超过255的字符串)，对于阿里云此参数填入DeviceSecret，对于OneNet此参数填入设备密钥"},
                    new string[]{"str"},
                    "MQTT,all",
                    "查询设置要连接的MQTT密码",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                new AT_Cmd.at_cmd_info(
                    "MQTTCLIENTID","inq set",
                    new string[]{"MQTT ClientId(长度不超过255的字符串)，对于阿里云此参数填入DeviceName，对于OneNet此参数填入设备名称"},
                    new string[]{"str"},
                    "MQTT,all",
                    "查询设置要连接的MQTT ClientId",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                 new AT_Cmd.at_cmd_info(
                    "MQTTOPT","inq set",
                    new string[]{"MQTT保活时间(1~65535s)","MQTT 清除会话标志"},
                    new string[]{"val","sel"},
                    "MQTT,all",
                    "查询设置MQTT连接选项",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{"否,FALSE","是,TRUE"}},
                    new string[]{"30","FALSE"}
                    ),
                 new AT_Cmd.at_cmd_info(
                    "MQTTSUB1","inq set",
                    new string[]{"订阅消息topic(长度不超过255的字符串)","订阅消息QoS"},
                    new string[]{"str","val"},
                    "MQTT,all",
                    "查询设置订阅的主题1",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"","0"}
                    ),
                 new AT_Cmd.at_cmd_info(
                    "MQTTSUB2","inq set",
                    new string[]{"订阅消息topic(长度不超过255的字符串)","订阅消息QoS"},
                    new string[]{"str","val"},
                    "MQTT,all",
                    "查询设置订阅的主题2",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"","0"}
                    ,null,false,true
                    ),
                  new AT_Cmd.at_cmd_info(
                    "MQTTSUB3","inq set",
                    new string[]{"订阅消息topic(长度不超过255的字符串)","订阅消息QoS"},
                    new string[]{"str","val"},
                    "MQTT,all",
                    "查询设置订阅的主题3",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"","0"}
                    ,null,false,true
                    ),
                   new AT_Cmd.at_cmd_info(
                    "MQTTPUB1","inq set",
                    new string[]{"发布消息topic(长度不超过255的字符串)","发布消息QoS","retain标志"},
                    new string[]{"str","val","sel"},
                    "MQTT,all",
                    "查询设置发布的主题1",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""},
                        new string[]{"否,FALSE","是,TRUE"}},
                    new string[]{"","0","FALSE"}
                    ),
                     new AT_Cmd.at_cmd_info(
                    "MQTTPUB2","inq set",
                    new string[]{"发布消息topic(长度不超过255的字符串)","发布消息QoS","retain标志"},
                    new string[]{"str","val","sel"},
                    "MQTT,all",
                    "查询设置发布的主题2",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""},
                        new string[]{"否,FALSE","是,TRUE"}},
                    new string[]{"","0","FALSE"}
                    ,null,false,true
                    ),
                 new AT_Cmd.at_cmd_info(
                    "MQTTPUB3","inq set",
                    new string[]{"发布消息topic(长度不超过255的字符串)","发布消息QoS","retain标志"},
                    new string[]{"str","val","sel"},
                    "MQTT,all",
                    "查询设置发布的主题3",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""},
                        new string[]{"否,FALSE","是,TRUE"}},
                    new string[]{"","0","FALSE"}
                    ,null,false,true
                    ),
                 new AT_Cmd.at_cmd_info(
                    "HTTPMETHOD","inq set",
                    new string[]{"默认请求方法，使用过程中可通过\"HTTP METHOD GET\"、\"HTTP METHOD POST\"来切换"},
                    new string[]{"sel"},
                    "HTTP,all",
                    "查询设置HTTP默认请求方法",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"HTTP GET请求方法,GET","HTTP POST请求方法,POST"}},
                    new string[]{"GET"}
                    ),
                 new AT_Cmd.at_cmd_info(
                    "HTTPOPT","inq set",
                    new string[]{"是否输出请求结果响应头","请求响应超时时间（1~65534）s"},
                    new string[]{"sel","val"},
                    "HTTP,all",
                    "查询设置HTTP 配置选项",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                      new string[][]{
                        new string[]{"不输出响应头,FALSE","输出响应头,TRUE"},
                        new string[]{""}},
                    new string[]{"FALSE","30"}
                    ),
                  new AT_Cmd.at_cmd_info(
                    "HTTPURL","inq set",
                    new string[]{"url地址，长度不超过255的字符串"},
                    new string[]{"str"},
                    "HTTP,all",
                    "查询设置HTTP url地址",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                  new AT_Cmd.at_cmd_info(
                    "HTTPPATH","inq set",
                    new string[]{"path目录，或path和参数列表，长度不超过255的字符串"},
                    new string[]{"str"},
                    "HTTP,all",
                    "查询设置HTTP 请求路径",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                    new AT_Cmd.at_cmd_info(
                    "NCMDEN","inq set",
                    new string[]{"网络AT指令开关"},
                    new string[]{"sel"},
                    "网络AT,all",
                    "查询设置网络AT指令开关",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"关闭,DISABLE","打开,ENABLE"}},
                    new string[]{"DISABLE"}
                    ),
                     new AT_Cmd.at_cmd_info(
                    "NCMDHOST","inq set",
                    new string[]{"网络AT指令的MQTT服务器ip地址(长度不超过128的字符串)","MQTT服务器端口"},
                    new string[]{"str","val"},
                    "网络AT,all",
                    "查询设置网络AT指令要连接的MQTT服务器IP和端口",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""},
                        new string[]{""}},
                    new string[]{"","0"}
                    ),
                      new AT_Cmd.at_cmd_info(
                    "NCMDUSER","inq set",
                    new string[]{"网络AT指令的MQTT用户名(长度不超过255的字符串)"},
                    new string[]{"str"},
                    "网络AT,all",
                    "查询设置网络AT指令要连接的MQTT用户名",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                    new AT_Cmd.at_cmd_info(
                    "NCMDPWD","inq set",
                    new string[]{"网络AT指令的MQTT密码(长度不超过255的字符串)"},
                    new string[]{"str"},
                    "网络AT,all",
                    "查询设置网络AT指令要连接的MQTT密码",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                     new AT_Cmd.at_cmd_info(
                    "NCMDCLIENTID","inq set",
                    new string[]{"网络AT指令的MQTT ClientId(长度不超过255的字符串)"},
                    new string[]{"str"},
                    "网络AT,all",
                    "查询设置网络AT指令要连接的MQTT ClientId",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                      new AT_Cmd.at_cmd_info(
                    "NCMDCSESSION","inq set",
                    new string[]{"网络AT指令的MQTT 清除会话标志"},
                    new string[]{"sel"},
                    "网络AT,all",
                    "查询设置网络AT指令的MQTT 清除会话标志",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{"否,FALSE","是,TRUE"}},
                    new string[]{"FALSE"}
                    ),
                     new AT_Cmd.at_cmd_info(
                    "NCMDSUB","inq set",
                    new string[]{"网络AT指令的订阅消息topic(长度不超过255的字符串)"},
                    new string[]{"str"},
                    "网络AT,all",
                    "查询设置网络AT指令的订阅主题",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                      new AT_Cmd.at_cmd_info(
                    "NCMDPUB","inq set",
                    new string[]{"网络AT指令的发布消息topic(长度不超过255的字符串)"},
                    new string[]{"str"},
                    "网络AT,all",
                    "查询设置网络AT指令的发布主题",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                        new string[]{""}},
                    new string[]{""}
                    ),
                      new AT_Cmd.at_cmd_info(
                    "UTSN","inq",
                    new string[]{"集中器SN码"},
                    new string[]{ "hex"},
                    "通用参数,all",
                    "查询集中器SN码",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{new string[]{""}},
                    new string[]{""},null,true,false
                    ),
                      new AT_Cmd.at_cmd_info(
                    "UTIMEI","inq",
                    new string[]{"查询集中器IMEI码"},
                    new string[]{ "str"},
                    "通用参数,all",
                    "查询集中器IMEI码",
                    new string[]{"OK\r\n","ERROR"},
                    null,null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                    new string[]{""}},
                    new string[]{""}
                    ,null,true,false
                    ),
                    new AT_Cmd.at_cmd_info(
                    "UTIMSI","inq",
                    new string[]{"查询集中器IMSI码"},
                    new string[]{ "str"},
                    "通用参数,all",
                    "查询集中器IMSI码",
                    new string[]{"OK\r\n","ERROR"},
                    null,null,
                    this.inq_wait_time,set_wait_time,0,
                    new string[][]{
                    new string[]{""}},
                    new string[]{""}
                    ,null,true,false
                    ),
                    new AT_Cmd.at_cmd_info(
                    "NETCSQ","inq",
                    new string[]{"信号质量(0-30 如果显示99则信号质量几乎不能检测到或者极其微弱)","误码率"},
                    new string[]{"val", "val"},
                    "通用参数,all",
                    "查询信号质量",
                    new string[]{"OK\r\n","ERROR"},
                    new string[]{"OK\r\n","ERROR"},null,
                    20000,set_wait_time,0,
                    new string[][]{
                    new string[]{""},
                    new string[]{""}},
                     new string[]{"",""}
                     ,null,true
                    )
                };

            // After the wait times, each entry gives one option list and one default per
            // parameter; the label, kind, option and default arrays in each entry have equal
            // length (UART0 has six of each). A "sel" option reads "display text,value", and its
            // default is a value part: PROTOCOL's "TCPUDP" and UART0's "115200" match the text
            // after the comma of their first option. Free-form kinds get one empty option. Some
            // entries then add a callback (only UTCFGFLG, with saveIntoCmdFlgWhenLoad) and two
            // flags. NETCSQ adds a null and one flag, and the rest stop at their defaults.
            g_cmdBoxUT = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "通用参数");
            // Setting Parent places the box inside panelUT. The group name 通用参数 passed above
            // matches the part before the comma in the tag of nine entries: UTVER, PROTOCOL,
            // UTDATDIREN, UTATPWD, UTCFGFLG, UTSN, UTIMEI, UTIMSI and NETCSQ.
            g_cmdBoxUT.Parent = this.panelUT;
            // Each box is handed the select-all checkbox and unselect-all button that belong to
            // its own panel, so the six panels keep separate selection controls.
            g_cmdBoxUT.chkSelectAll = this.UT_SelectAll;
            g_cmdBoxUT.btUnSelectAll = this.UT_unSelectAll;
            // Location is relative to panelUT: 20 pixels in from the left edge and flush with the
            // top.
            g_cmdBoxUT.Location = new Point(20, 0);
            // Width is computed once from the panel's current width, leaving 20 pixels on each
            // side. For a 600-pixel panel the box is 560 wide and spans x = 20 to 580.
            g_cmdBoxUT.Width = this.panelUT.Width - 40;
            // Anchoring to Top, Left and Right keeps both 20-pixel margins when the panel is
            // resized later, so the box widens with it. Bottom is not set, so its height is not
            // stretched.
            g_cmdBoxUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));

            //...初始化CmdBox
            g_cmdBoxNETAT = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "网络AT");
            // The second box gets the same table and new delegates over the same three methods, so
            // it sends and reads through the same UART path as the first. Its group name 网络AT
            // matches the tags of the eight NCMD entries, NCMDEN through NCMDPUB.
            g_cmdBoxNETAT.Parent = this.panelNETAT;
            g_cmdBoxNETAT.chkSelectAll = this.NETATSeletALL;
            g_cmdBoxNETAT.btUnSelectAll = this.NETATunSeletALL;
            // Every box is placed at (20, 0) in its own panel's coordinates, so all six tabs share
            // one layout.
            g_cmdBoxNETAT.Location = new Point(20, 0);
            // The margin is taken from panelNETAT's own width, not panelUT's, so each box fits the
            // panel it sits in.
            g_cmdBoxNETAT.Width = this.panelNETAT.Width - 40;
            g_cmdBoxNETAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // The serial-parameter box uses group 串口参数, the tag prefix of UART0, UART1, UART0SEP
            // and UART1SEP. Their parity options carry the values NONE, ODD and EVEN with NONE as
            // default, while data bits and stop bits each offer a single option, 8 and 1.
            g_cmdBoxUART = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "串口参数");
            // The box is placed inside panelUART, alongside the UART_SeletAll and UART_unSeletAll
            // controls handed to it next.
            g_cmdBoxUART.Parent = this.panelUART;
            g_cmdBoxUART.chkSelectAll = this.UART_SeletAll;
            g_cmdBoxUART.btUnSelectAll = this.UART_unSeletAll;
            g_cmdBoxUART.Location = new Point(20, 0);
            g_cmdBoxUART.Width = this.panelUART.Width - 40;
            g_cmdBoxUART.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // The TCP/UDP box covers the twelve ETHCH entries, six settings each for socket 1 and
            // socket 2; the group name keeps its slash, matching the "TCP/UDP,all" tag. ETHCH1SP
            // and ETHCH2SP default to DISABLE with empty address and port. The HTP entries default
            // to heartbeat time 0 with a 16-character hex payload, eight bytes at two characters
            // each.
            g_cmdBoxETH = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "TCP/UDP");
            g_cmdBoxETH.Parent = this.panelETH;
            g_cmdBoxETH.chkSelectAll = this.ETH_SeletAll;
            g_cmdBoxETH.btUnSelectAll = this.ETH_unSeletAll;
            g_cmdBoxETH.Location = new Point(20, 0);
            g_cmdBoxETH.Width = this.panelETH.Width - 40;
            g_cmdBoxETH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // The MQTT box covers eleven entries: MQTTHOST, MQTTUSER, MQTTPWD, MQTTCLIENTID,
            // MQTTOPT and three SUB and three PUB topics. MQTTOPT defaults to keep-alive 30 and
            // clean-session FALSE. Each SUB and PUB default has an empty topic and QoS 0, and each
            // PUB also has retain FALSE.
            g_cmdBoxMQTT = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "MQTT");
            g_cmdBoxMQTT.Parent = this.panelMQTT;
            g_cmdBoxMQTT.chkSelectAll = this.MQTTSelectALL;
            g_cmdBoxMQTT.btUnSelectAll = this.btMQTTunSelectALL;
            g_cmdBoxMQTT.Location = new Point(20, 0);
            // The same 40-pixel reduction as the other boxes, taken from panelMQTT's current
            // width.
            g_cmdBoxMQTT.Width = this.panelMQTT.Width - 40 ;
            g_cmdBoxMQTT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // The HTTP box covers HTTPMETHOD, HTTPOPT, HTTPURL and HTTPPATH. HTTPMETHOD defaults
            // to GET, and HTTPOPT defaults to no response headers with a 30-second timeout, inside
            // the 1~65534 range in its label.
            g_cmdBoxHTTP = new AT_Cmd(this.at_info, new AT_Cmd.UartTxBytes(uartTxBytes), new AT_Cmd.UartTxString(uartTxString), new AT_Cmd.UartRxLine(uartRxLine), "HTTP");
            g_cmdBoxHTTP.Parent = this.panelHTTP;
            g_cmdBoxHTTP.chkSelectAll = this.HTTPSeletALL;
            g_cmdBoxHTTP.btUnSelectAll = this.HTTPunSeletALL;
            g_cmdBoxHTTP.Location = new Point(20, 0);
            // The HTTP box ends with the same anchor as the other five, so all six widen together
            // when their panels resize.
            g_cmdBoxHTTP.Width = this.panelHTTP.Width - 40;
            g_cmdBoxHTTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            // Index 0 selects the first item of the trigger combo. Setting it throws
            // ArgumentOutOfRangeException if the combo has no items. It raises
            // SelectedIndexChanged when the index actually changes, so any handler attached to
            // that event runs at this point.
            this.cbtrigger1.SelectedIndex = 0;
            // Same first-item choice for cbtriggeru, with the same empty-list exception and change
            // event.
            this.cbtriggeru.SelectedIndex = 0;

            // paraCfgForm is built only after all six boxes exist, so the array it receives holds
            // no null slot; the boxes are listed in the order they were created. Constructing the
            // form does not display it.
            this.paraShowform = new paraCfgForm(new AT_Cmd[]{g_cmdBoxUT,g_cmdBoxNETAT,g_cmdBoxUART,g_cmdBoxETH,g_cmdBoxMQTT ,g_cmdBoxHTTP});
            // bootInit comes last, so it can rely on the serial wrapper, its receive callback, the
            // command table, the six boxes and paraShowform all being in place.
            this.bootInit();
        }
    }
}
