/*
 * Defines the shared data records and enums for lighting channels, trigger and pulse settings,
 * images and device replies. Most structs pair a MyCopyTo, which builds a new value field by
 * field, with a MyToString, which renders chosen fields as text. How deep a copy goes differs: the
 * image copies allocate fresh byte arrays but keep the same IntPtr, and the list copies make new
 * lists holding the same elements. The reply and curve records only get non-null lists from their
 * int-argument constructors, so a default value must be built that way before MyCopyTo is called.
 * RangeValue keeps numeric bounds as strings and parses them each time it is asked.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace BX_struct_space
{
    public enum eRunMode //GZ_EasyLite只使用组模式
    {
        LianDong = 0,
        Group=1,
        HeightLevel=2,
    }
    public enum eDeviceType
    {
        Type0_1 = 0, //GZ_EasyLite
        Type0_5 = 1,  //Z_HZ
    }
    public enum eCurveMode
    {
        Trig=0,
        Light=1,
        TG=2, //20190117此模式下有TG、FRM、LIN；可以一起下，也可单独下。
    }
    public enum eTriggerLightCtrl
    {
        OUTTRIGGER = 0,
        SOFTWARETRIGGER = 1,
    }
    /// <summary>
    /// Only Continue is given a number, so the rest count up in order: Trigger is 1, HeightLevel is
    /// 7, LianDong4 is 9, Flash is 15 and Close is 16. Inserting or reordering a member shifts
    /// every later value, which changes any mode stored or exchanged as an int.
    /// </summary>
    public enum eTriggerMode
    {
       Continue=0,
       Trigger,
       Edge,
       Level,
       UpEdge,
       DownEdge,
       LowLevel,
       HeightLevel,
       LianDong,
       LianDong4,
       SoftwareTrigger,
       HardwareTrigger,
       PWM_Up,
       PWM_Down,
       Continue2,
       Flash,
       Close, //GZ_EasyLite相机一路关闭，为了读取和设置脉冲
    }
    //GZ_EasyLite
    //代表驱动器打开时可以读出信息的标记
    public enum eRead_232Ch
    {
        GroupInfo = 0, //打开485后读取信息
        ControlInfo = 1, //输入12345后读取信息
        DeviceName = 2, //输入AT之后本设备名字，radius-n-GZ_EasyLite
        ID_SN = 3, //读序列号
        /// <summary>
        /// NONE takes the next value after ID_SN = 3, so it is 4.
        /// </summary>
        NONE, //全不读
    }
    public enum ERead
    {
        NONE = 0,
        Bright = 1,
        ChMode = 2,
        LianDong = 3,
        OperValid = 4,
        Continue = 5,
        Single = 6,
        Address = 7,
        Single9ChContinue = 8,
        LianDong9Ch = 9,
        FilterWidth = 10,
        OutWidth = 11,
        /// <summary>
        /// OTHER follows OutWidth = 11, so it is 12.
        /// </summary>
        OTHER,
    }
    public enum EReadMultDigital
    {
        NONE = 0,
        InsideParm = 1,
        Bright = 2,
        SysTemParm = 3,       
    }
    public enum eLangurage
    {
        CN=0,
        EN=1,
    }
    public enum BX_ImageInfoPixFormatType
    {
        BX_PixFormatMONO8 = 0,//灰度
        BX_PixFormatBGR8 = 1,//4通道
    } 
    /// <summary>
    /// Holds one channel's light settings, along with a text dump and a field-by-field copy.
    /// </summary>
    public struct _stuChParm
    {
        public int nChNo;
        public string strCh;
        public bool bOpen;
        public bool bOpenOut;
        public eTriggerMode eMode;
        public int nBright;
        public int nLightTime;
        public int nLightDelay;
        public int nsynchroDelay;
        public int nsynchroWidth;//相机触发脉冲的宽度 
        public int nTwinkleTimes;    //闪烁次数-advancecontroller    
        //表格数据到结构体
        public string MyToString()
        {
            StringBuilder stbInfo = new StringBuilder();
            stbInfo.Append(@"strCh = " + this.strCh + "\r\n");
            stbInfo.Append(@"bOpen = " + this.bOpen + "\r\n");
            stbInfo.Append(@"eMode = " + this.eMode.ToString() + "\r\n");
            stbInfo.Append(@"nBright = " + this.nBright + "\r\n");
            stbInfo.Append(@"nLightTime = " + this.nLightTime + "\r\n");
            stbInfo.Append(@"nLightDelay = " + this.nLightDelay + "\r\n");
            
            stbInfo.Append(@"nsynchroDelay = " + this.nsynchroDelay + "\r\n");           
            stbInfo.Append(@"nsynchroWidth = " + this.nsynchroWidth + "\r\n");
            stbInfo.Append(@"nTwinkleTimes = " + this.nTwinkleTimes + "\r\n");

            return stbInfo.ToString();
        }
        /// <summary>
        /// Copies all eleven fields. Because the struct holds only value types and an immutable
        /// string, the result is the same as plain assignment.
        /// </summary>
        public _stuChParm MyCopyTo()
        {
            return new _stuChParm()
            {
                nChNo = this.nChNo,
                strCh = this.strCh,
                bOpen = this.bOpen,
                bOpenOut = this.bOpenOut,
                eMode = this.eMode,
                nBright = this.nBright,
                nLightTime = this.nLightTime,
                nLightDelay = this.nLightDelay,
                nsynchroDelay = this.nsynchroDelay,
                nsynchroWidth = this.nsynchroWidth,
                nTwinkleTimes = this.nTwinkleTimes,
            };
        }
    }
    /// <summary>
    /// Image record that carries both a managed pixel array and a raw pointer, along with size,
    /// format and capture metadata.
    /// </summary>
    public struct BX_ImageInfo
    {
        public Byte[]  ImageBuffer;
        /// <summary>
        /// MyCopyTo copies this pointer as is, so the source and the copy refer to the same
        /// unmanaged memory, while ImageBuffer is duplicated.
        /// </summary>
        public IntPtr  ImagePoint;
        public UInt32  ImageSize;
        public BX_ImageInfoPixFormatType  PixelFormat;
        public Int32   nimageBit;
        public Int32   SizeHeight;  //单位：像素
        public Int32  SizeWidth;   //单位：像素
        public UInt32 stride;
        public Int32  index;
        public Double dframe;
        public string strname;
        public string path;
        public UInt64 Timestamp;    //添加时间戳
        /// <summary>
        /// Scalars and strings are assigned first and the buffer last. If ImageBuffer is null,
        /// reading Length throws and the empty catch swallows it, so the copy comes back with every
        /// other field set and ImageBuffer null.
        /// </summary>
        public BX_ImageInfo MyCopyTo()
        {
            BX_ImageInfo s = new BX_ImageInfo();
            try
            {
                s.ImagePoint = this.ImagePoint;
                s.ImageSize = this.ImageSize;
                s.PixelFormat = this.PixelFormat;
                s.nimageBit = this.nimageBit;
                s.SizeHeight = this.SizeHeight;
                s.SizeWidth = this.SizeWidth;
                s.stride = this.stride;
                s.index = this.index;
                s.dframe = this.dframe;
                s.strname = this.strname;
                s.path = this.path;
                s.Timestamp = this.Timestamp;
                // The new array has the source array's own length and receives a full copy, unlike
                // BX_2ImageInfo.MyCopyTo, which sizes from width, height and bit depth.
                s.ImageBuffer = new byte[this.ImageBuffer.Length];
                this.ImageBuffer.CopyTo(s.ImageBuffer, 0);
            }
            catch (Exception)
            { }
            return s;
        }
    }
    /// <summary>
    /// Pairs a display image with a real image under one file name and image count.
    /// </summary>
    public struct BX_2ImageInfo
    {
        public BX_ImageInfo stuimage_show;
        public BX_ImageInfo stuimage_real;
        public string strFileName;
        public int nImgCount;
        /// <summary>
        /// Each image is copied in its own try block, so a failure while copying the real image
        /// still lets the show image be copied, and the reverse. strFileName and nImgCount are set
        /// in both blocks, so they survive either failure.
        /// </summary>
        public BX_2ImageInfo MyCopyTo()
        {
            BX_2ImageInfo s = new BX_2ImageInfo();
            try
            {
                s.strFileName = this.strFileName;
                s.nImgCount = this.nImgCount;
                s.stuimage_real.ImagePoint = this.stuimage_real.ImagePoint;
                s.stuimage_real.ImageSize = this.stuimage_real.ImageSize;
                s.stuimage_real.PixelFormat = this.stuimage_real.PixelFormat;
                s.stuimage_real.nimageBit = this.stuimage_real.nimageBit;
                s.stuimage_real.SizeHeight = this.stuimage_real.SizeHeight;
                s.stuimage_real.SizeWidth = this.stuimage_real.SizeWidth;
                s.stuimage_real.stride = this.stuimage_real.stride;
                s.stuimage_real.index = this.stuimage_real.index;
                s.stuimage_real.dframe = this.stuimage_real.dframe;
                s.stuimage_real.strname = this.stuimage_real.strname;
                s.stuimage_real.path = this.stuimage_real.path;
                s.stuimage_real.Timestamp = this.stuimage_real.Timestamp;
                // The copy buffer is sized from width × height × nimageBit / 8, not from the
                // source buffer length; for 640 × 480 at 8 bits that is 307200 bytes. A longer
                // source gives only the bytes that fit; a shorter one leaves the rest zero.
                s.stuimage_real.ImageBuffer = new byte[this.stuimage_real.SizeWidth * this.stuimage_real.SizeHeight * this.stuimage_real.nimageBit / 8];
                // Copies only the overlap of the two lengths. A null source buffer, or a negative
                // computed size, throws inside the try, which leaves this image's ImageBuffer null
                // while its earlier fields stay copied.
                Array.Copy(this.stuimage_real.ImageBuffer, s.stuimage_real.ImageBuffer, Math.Min(this.stuimage_real.ImageBuffer.Length, s.stuimage_real.ImageBuffer.Length));
            }
            catch (Exception)
            { }
            try
            {
                s.strFileName = this.strFileName;
                s.nImgCount = this.nImgCount;
                s.stuimage_show.ImagePoint = this.stuimage_show.ImagePoint;
                s.stuimage_show.ImageSize = this.stuimage_show.ImageSize;
                s.stuimage_show.PixelFormat = this.stuimage_show.PixelFormat;
                s.stuimage_show.nimageBit = this.stuimage_show.nimageBit;
                s.stuimage_show.SizeHeight = this.stuimage_show.SizeHeight;
                s.stuimage_show.SizeWidth = this.stuimage_show.SizeWidth;
                s.stuimage_show.stride = this.stuimage_show.stride;
                s.stuimage_show.index = this.stuimage_show.index;
                s.stuimage_show.dframe = this.stuimage_show.dframe;
                s.stuimage_show.strname = this.stuimage_show.strname;
                s.stuimage_show.path = this.stuimage_show.path;
                s.stuimage_show.Timestamp = this.stuimage_show.Timestamp;
                // Same sizing rule for the show image: 100 × 50 at 24 bits gives 100 * 50 * 24 / 8
                // = 15000 bytes. The int product is evaluated before the division by 8.
                s.stuimage_show.ImageBuffer = new byte[this.stuimage_show.SizeWidth * this.stuimage_show.SizeHeight * this.stuimage_show.nimageBit / 8];
                Array.Copy(this.stuimage_show.ImageBuffer, s.stuimage_show.ImageBuffer, Math.Min(this.stuimage_show.ImageBuffer.Length, s.stuimage_show.ImageBuffer.Length));
            }
            catch (Exception)
            { }
            return s;
        }
        
    }
    //脉冲实际数据结构体
    public struct _stuPulse
    {
        /// <summary>
        /// The _show fields sit next to the real delay and width, and neither method relates them
        /// to the real values.
        /// </summary>
        public int nDelay; //脉冲延时多少us
        public int nWidth; //脉冲宽度多少us
        public int nGroup; //方案组数，兼容方案2，4组
        public string strName;
        public int nDelay_show;
        public int nWidth_show;//为了同步表格数字，现加入表示行数的变量
        /// <summary>
        /// Prints only delay, width and group, for example "nDelay = 10, nWidth = 200, nGroup = 2".
        /// strName and the _show fields are omitted.
        /// </summary>
        public string MyToString()
        {
            return string.Format("nDelay = {0}, nWidth = {1}, nGroup = {2}", nDelay, nWidth, nGroup);
        }
        public _stuPulse MyCopyTo()
        {
            return new _stuPulse()
            {
                nDelay = this.nDelay,
                nWidth = this.nWidth,
                nGroup = this.nGroup,
                strName = this.strName,
                nDelay_show = this.nDelay_show,
                nWidth_show = this.nWidth_show,
            };
        }
    }
    /// <summary>
    /// A named sequence of pulses. Since _stuPulse is a struct, the list holds independent copies
    /// of each pulse.
    /// </summary>
    public struct _stuPulseCurve
    {
        public string strName;
        public List<_stuPulse> list_stuPulse;
        /// <summary>
        /// The argument is ignored. Only this constructor creates the list; default(_stuPulseCurve)
        /// leaves list_stuPulse null.
        /// </summary>
        public _stuPulseCurve(int i)
        {
            this.strName = "";
            this.list_stuPulse = new List<_stuPulse>();
        }
        /// <summary>
        /// Builds a fresh list and adds each pulse, which copies it because _stuPulse is a value
        /// type, so later edits to either curve's list do not reach the other. A source whose list
        /// is null throws NullReferenceException here, with no catch.
        /// </summary>
        public _stuPulseCurve MyCopyTo()
        {
            _stuPulseCurve s = new _stuPulseCurve(0);
            s.strName = this.strName;
            for (int i = 0; i < this.list_stuPulse.Count; i++)
            {
                s.list_stuPulse.Add(this.list_stuPulse[i]);
            }
            return s;
        }
    }
    /// <summary>
    /// Min, max, current and step values are held as text and only parsed when a method needs
    /// numbers.
    /// </summary>
    public struct RangeValue
    {
        /// <summary>
        /// Sets current, inc and inc2 to "", whereas a default RangeValue leaves all five null.
        /// </summary>
        public RangeValue(string strmin, string strmax)
        {
            this.min = strmin;
            this.max = strmax;
            this.current = "";
            this.inc = "";
            this.inc2 = "";
        }
        public string current {get;set;}
        public string max { get; set; }
        public string min { get; set; }
        public string inc { get; set; }
        public string inc2 { get; set; }
        /// <summary>
        /// Rounds each bound to three decimals and joins them with a dash, so min "0.12345" and max
        /// "10" give "0.123-10". If either bound is null the result is ""; text that does not parse
        /// throws FormatException, which is not caught here.
        /// </summary>
        public string MyToString()
        {
            StringBuilder stbInfo = new StringBuilder();
            if (this.max != null && this.min != null)
            {
                stbInfo.Append(Math.Round(double.Parse(this.min),3));
                stbInfo.Append("-");
                stbInfo.Append(Math.Round(double.Parse(this.max), 3));
            }
            return stbInfo.ToString();
        }
        /// <summary>
        /// Same output wrapped in parentheses, for example "(0.123-10)", with the same null and
        /// parse behaviour.
        /// </summary>
        public string MyToString_KuoHao()
        {
            StringBuilder stbInfo = new StringBuilder();
            if (this.max != null && this.min != null)
            {
                stbInfo.Append(@"(");
                stbInfo.Append(Math.Round(double.Parse(this.min), 3));
                stbInfo.Append("-");
                stbInfo.Append(Math.Round(double.Parse(this.max), 3));
                stbInfo.Append(@")");
            }
            return stbInfo.ToString();
        }
        /// <summary>
        /// Both bounds are inclusive: min "1", max "5", current "5" returns true. Any parse
        /// failure, including the "" that the constructor gives current, returns false rather than
        /// throwing.
        /// </summary>
        public bool IsInRange()
        {
            bool bInRange = false;
            try
            {
                double dMin = double.Parse(this.min);
                double dMax = double.Parse(this.max);
                double dCurrent = double.Parse(this.current);
                if (dCurrent >= dMin && dCurrent <= dMax)
                {
                    bInRange = true;
                }
            }
            catch
            { }
            return bInRange;
        }
        /// <summary>
        /// Parses current as an integer with no catch, so "2.5", "" or null throws.
        /// </summary>
        public int ncurrent
        {
            get
            {
                return int.Parse(this.current);
            }
        }
    }
    
    //下位机返回结构体，new oContent可以直接拿值到不同的结构体
    public struct _stuReturnRes
    {
        /// <summary>
        /// Raw reply record. MyToString joins channel info, command and an OK or Error flag, for
        /// example "1-SET-OK".
        /// </summary>
        public string strComm;  //发出的命令
        public string strInfo1; //通道或者返回信息
        public string strInfo2; //220714:此变量已经没用
        public bool bOK;   //220714:这个bool指标会自动联系到More里面
        public eRead_232Ch eRead;
        public List<object> list_oContent;
        public string MyToString()
        {
            string str = "";
            if (this.bOK)  { str = "OK"; }
            else{  str = "Error";}
            return string.Format("{0}-{1}-{2}",this.strInfo1,this.strComm, str);
        }
    }
    public struct _stuReturnRes2
    {
        //与本条命令有关，主要用来对比判断 打开通道1 V=50 LIN=2，此时strComm=“打开通道1 V=50 LIN=2”，检查strInfo1(通道1)，
        //然后检查oContent为int.ok，亮度，脉冲，三者分三个，每一个分别对应通道1的每一项，命令参数除了打开与否，其他均需要bool2
        public string strComm;
        public List<_stuPulseCurve> list_stuCurveR;
        //返回的信息
        //单条取值时：OKbright，LIN，PULSE（与SET设定中事先规定顺序一致）
        public string strInfo1;
        public string strInfo2; //联网信息：key 和 ACK
        public bool bOK;
        public object eRead; //记录读的是什么的标计
        public List<object> list_oContent; //多条返回内容键值说明：1,int.ok; 2,ch+bool.ok; 3,ch+是否有包(亮度); 4,ch+是否有包(脉宽);
        //组合用：5，CC/CS/CE/Other；操作方式（bool）/备用（bool）
        //多条返回说明：以ch的int的后一位来表判断，里面还有许多顺序，当ch的int值为正时，后面的返回值对应的是通道1亮度，bool值是ok，检验下一个
        public _stuReturnRes2(int i)
        {
            // The argument is ignored. This constructor gives every reference field a non-null
            // value, and eRead gets a fresh plain object. A default value keeps both lists null,
            // and MyCopyTo would then throw on Count.
            this.strComm = "";
            this.strInfo1 = "";
            this.strInfo2 = "";
            this.bOK = false;
            this.list_oContent = new List<object>();
            this.eRead = new object();
            this.list_stuCurveR = new List<_stuPulseCurve>();
        }
        /// <summary>
        /// Builds new lists but adds the same elements. Boxed entries in list_oContent are shared
        /// references, and each copied _stuPulseCurve still points at the same inner list_stuPulse.
        /// eRead is copied as a reference.
        /// </summary>
        public _stuReturnRes2 MyCopyTo()
        {
            _stuReturnRes2 s = new _stuReturnRes2(0);
            s.strComm = this.strComm;
            s.strInfo1 = this.strInfo1;
            s.strInfo2 = this.strInfo2;
            s.bOK = this.bOK;
            s.eRead = this.eRead;
            s.list_oContent = new List<object>();
            for (int i = 0; i < this.list_oContent.Count; i++)
            {
                s.list_oContent.Add(this.list_oContent[i]);
            }
            s.list_stuCurveR = new List<_stuPulseCurve>();
            for (int i = 0; i < this.list_stuCurveR.Count; i++)
            {
                s.list_stuCurveR.Add(this.list_stuCurveR[i]);
            }
            
            return s;
        }
        /// <summary>
        /// Produces "command-OK" or "command-Error" and appends "-strInfo1" only when strInfo1 is
        /// not "". A null strInfo1 passes that check and is formatted as empty, which leaves a
        /// trailing dash.
        /// </summary>
        public string  MyToString()
        {

            string str = "";
            if (this.bOK) { str = "OK"; }
            else { str = "Error"; }
            string ss = "";
            if (this.strInfo1 == "")
            {
                ss = string.Format("{0}-{1}", this.strComm, str);
            }
            else
            {
                ss = string.Format("{0}-{1}-{2}", this.strComm, str, this.strInfo1);
            }
            return ss;
        }
    }
    /// <summary>
    /// Settings for one generated soft-trigger channel, covering brightness or current levels and
    /// the timing around the trigger edges.
    /// </summary>
    public struct _stuGenerSoftCh
    {
        public int nCh; //打开的通道
        public int nChTrig; //哪个通道跟随触发
        public eTriggerMode eMode;  //触发模式。
        public double nCurrentMax;
        public int nBright; //要调节的亮度。
        public int nAONMax; //上升沿前的延时
        public int nFLAMax; //要跟随的通道的触发时间。
        public int nBrightAON;  //亮度或电流跟随上升沿前延时处的状态
        public int nBrightFLA; //亮度或电流在常亮区域的状态             
        public int nSynChDelay;//主触发口上升沿到频闪开启时间 
        public int nLightDelay;//外触发脉冲关闭到主触发口下降沿的时间
        public int nLightTime; //主触发口上升沿到'频闪结束时间               
        /// <summary>
        /// Copies all twelve fields. Every field is a value type, so plain assignment already gives
        /// the same result.
        /// </summary>
        public _stuGenerSoftCh MyCopyTo()
        {
            return new _stuGenerSoftCh()
            {
                nCh = this.nCh,
                nChTrig = this.nChTrig,
                eMode = this.eMode,               
                nCurrentMax = this.nCurrentMax,
                nBright = this.nBright,
                nAONMax = this.nAONMax,
                nFLAMax=this.nFLAMax,
                nBrightAON=this.nBrightAON,
                nBrightFLA=this.nBrightFLA,
                nSynChDelay = this.nSynChDelay,
                nLightDelay = this.nLightDelay,
                nLightTime = this.nLightTime,
            };          
        }
        /// <summary>
        /// Lists eight of the fields. nAONMax, nFLAMax, nBrightAON and nBrightFLA are not printed.
        /// </summary>
        public string MyToString()
        {
            StringBuilder stbInfo = new StringBuilder();
            stbInfo.Append(@"nCh = " + this.nCh + "\r\n");
            stbInfo.Append(@"nChTrig = " + this.nChTrig + "\r\n");
            stbInfo.Append(@"eMode = " + this.eMode.ToString() + "\r\n");
            stbInfo.Append(@"nCurrentMax = " + this.nCurrentMax.ToString() + "\r\n");
            stbInfo.Append(@"nBright = " + this.nBright.ToString() + "\r\n");
            stbInfo.Append(@"nSynChDelay = " + this.nSynChDelay + "\r\n");
            stbInfo.Append(@"nLightDelay = " + this.nLightDelay + "\r\n");
            stbInfo.Append(@"nLightTime = " + this.nLightTime + "\r\n");
            return stbInfo.ToString();
        }
    }
    public enum EFreqMode
    {
        DIS = 0,
        MULT = 1,
    }
    public enum ESourceMode
    {
        IN = 0,
        OUT = 1,
      
    }
    public enum EPhaseMode
    {
        A = 0,
        AB = 1,
    }
    public enum EPloarMode
    {
        Low = 0,
        Height = 1,
    }
    /// <summary>
    /// Line-trigger parameters with no helper methods. Assignment copies every field, and strCh is
    /// the only reference.
    /// </summary>
    public struct _stuTriggerParm
    {
        public int nChNo; //打开的通道
        public string strCh;
        public bool bOpen;
        public eTriggerMode eMode;  //触发模式。0~7有效，600Φ需要 7（逻辑电平）
        /// <summary>
        /// This field is typed as eTriggerMode, so the 0 and 1 described here show up as Continue
        /// and Trigger when printed or compared with enum names.
        /// </summary>
        public eTriggerMode eTriggerControl;     //触发控制：0-数字触发控制输出，1-软件触发控制输出 
        public EPhaseMode ePhaseMode;  //方案极性：0-直接方案极性，直接高触发；1-方案级性取反，直接低触发  
        public ESourceMode eSourceMode;    //触发输出模式：0-外部信号源输入（选择该项后触发倍频、行号数失效）；1-内部信号发生器输出 
        public EPloarMode ePloarMode;     //0-低脉冲有效，1-高脉冲有效 20150527
        public int nLineWidth;  //行脉宽，ms，输入：1000同步源的标准脉冲; 输出：0-100 同步源相机的行曝光和行间
        public int nFrameWidth;     //输入:外触发周期，0:海内相机、500Φ、600Φ使用；输出：0-100 行周期：内部计算得到的行信号周期
        public int nInSourceFre;    //输入： 外触发倍频，内触发设置为1 
        public int nLinePerframe;   //当nSourceMode=0时，nLine_Perframe为内部信号源产生的行数；当nSourceMode=1时，nLine_Perframe为行触发输出口输出的行数。
        public int nLineNum;    //行数：当nSourceMode=0时，nLineNum应为内部信号源产生的工作行数；当nSourceMode=1时，nLineNum可设置为外部触发源产生的行信号后实际工作的行数。   
        public EFreqMode eFrepMode; //内部信号发生器工作方式；0-数字量信号同步源触发输入倍频有效；1-数字量输出倍频有效；
        public int nFreq;  //数字量信号同步源触发输入倍频或则数字量输出倍频
        public int nFirstFrameDelay;     //行延时    
        public int nLineDelay;    //帧延时   
        public int nFrameDelay;//场延时  
    }
    /// <summary>
    /// Plain value record with no methods; assigning it copies all four ints.
    /// </summary>
    public struct stuPingShuo
    {
        public int nIndex;
        public int nFrameDelayOut;
        public int nFramePulse;
        public int nLightPulse;
    }
    /// <summary>
    /// Each bool flag pairs with the string that follows it. No code shown here parses or checks
    /// those strings.
    /// </summary>
    public struct stuMXCoder
    {
        public bool bEnableGribPulse;
        public string strGribPulse;
        public bool bEnableRemovePulse;
        public string strRemovePulse;
    }
}
