/*
 * Declares a Windows Forms form's state: a table of named byte codes, two sets of six double
 * values, a group of flags and counters, the controls' fields, and the disposal of the form's
 * component container. The fields start at their language defaults (0, 0.0, false, null) except
 * where an initializer says otherwise. Dispose releases the component container only on an
 * explicit dispose and then always hands off to the base form.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using USB2550HidTest;
using UsbHid;

namespace USB2550HidTest.Forms
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Each of these byte constants has a distinct value, so any value maps back to exactly one
        /// name. A const byte must fit in 0 to 255, so a value outside that range would not build.
        /// </summary>
        private const byte REBOOT_CMD = 170;
        private const byte RESETTODEFAULTS = 209;
        private const byte POWER_ON_CMD = 210;
        private const byte POWER_OFF_CMD = 211;
        private const byte SET_MODE = 182;
        private const byte SET_RAWCODE = 183;
        private const byte SET_CODETYPE = 184;
        private const byte SET_CODELEN = 185;
        private const byte SET_CODEVALUE = 186;
        private const byte REC_IRCODEVALUE = 246;
        private const byte ACTIVATE_REALAY1 = 190;
        private const byte ACTIVATE_REALAY2 = 191;
        /// <summary>
        /// GET_STATUS at 240 begins a run of consecutive values up to SENDING_IR at 245, and
        /// REC_IRCODEVALUE at 246 follows directly after it.
        /// </summary>
        private const byte GET_STATUS = 240;
        private const byte TURNTVOFF = 241;
        private const byte TURNTVON = 242;
        private const byte TURNPCOFF = 243;
        private const byte TURNPCON = 244;
        private const byte SENDING_IR = 245;
        private const byte ON_ALARM = 176;
        private const byte OFF_ALARM = 177;
        private const byte GET_SWVER = 248;
        private const byte GET_DEVICE = 249;
        /// <summary>
        /// GET_RAWCODE through GET_CODEVALUE run consecutively from 225 to 228, and GET_MODE,
        /// TEST_POWER1 and TEST_POWER2 continue the run at 229, 230 and 231.
        /// </summary>
        private const byte GET_RAWCODE = 225;
        private const byte GET_CODETYPE = 226;
        private const byte GET_CODELEN = 227;
        private const byte GET_CODEVALUE = 228;
        /// <summary>
        /// The names ending in 2 form a second set of eight with consecutive values 161 through
        /// 168. By name they parallel the unsuffixed SET_ codes at 183 to 186 and GET_ codes at 225
        /// to 228.
        /// </summary>
        private const byte SET_RAWCODE2 = 161;
        private const byte SET_CODETYPE2 = 162;
        private const byte SET_CODELEN2 = 163;
        private const byte SET_CODEVALUE2 = 164;
        private const byte GET_RAWCODE2 = 165;
        private const byte GET_CODETYPE2 = 166;
        private const byte GET_CODELEN2 = 167;
        private const byte GET_CODEVALUE2 = 168;
        private const byte GET_MODE = 229;
        private const byte TEST_POWER1 = 230;
        private const byte TEST_POWER2 = 231;
        private const byte TEST_DPOWER1 = 239;
        private const byte MOTION_DETECT = 187;
        private const byte EXTMOTION_DETECT = 188;
        private const byte IRLEARNED = 189;
        private const byte GET_TIME = 232;
        private const byte SET_TIME = 233;
        private const byte GET_ALARMS = 234;
        /// <summary>
        /// Set and get values are not paired by a fixed offset across the table: GET_TIME 232 and
        /// SET_TIME 233 differ by one, but GET_ALARMS 234 and SET_ALARMS 250 differ by sixteen.
        /// </summary>
        private const byte SET_ALARMS = 250;
        private const byte GET_SETTINGS = 251;
        private const byte SET_SETTINGS = 252;
        private const byte GET_TVPOWERVAL = 236;
        private const byte GET_PCPOWERVAL = 237;


        /// <summary>
        /// Explicitly set to 0, which is the same as the default for an int field, so a read before
        /// any assignment sees 0.
        /// </summary>
        private int firmwareVersion = 0;

        /// <summary>
        /// Public and without an initializer, so it holds null until something assigns it, and a
        /// read before then gets null.
        /// </summary>
        public UsbHidDevice Device;

        /// <summary>
        /// The orig fields here and the six fields below share the same six names, with and without
        /// the orig prefix, so each of the six values is stored twice in separate fields; all
        /// twelve start at 0.0.
        /// </summary>
        private double origtvtimeout;
            
        private double origpctimeout;
        private double origtvoff;
        private double origtvon;
        private double origpcoff;
        private double origpcon;

        /// <summary>
        /// These hold the second copy of each of the six values, kept apart from the orig copies
        /// above, so writing one set leaves the other unchanged.
        /// </summary>
        private double tvtimeout;
        private double pctimeout;
        private double tvoff;
        private double tvon;
        private double pcoff;
        private double pcon;

        /// <summary>
        /// Every bool field in this group starts false, so each flag reads as unset until code
        /// assigns it.
        /// </summary>
        private bool isloaded;

        private bool debugVisible;
        private bool dataInitialized;

        /// <summary>
        /// Both int fields keep their names as written and start at 0.
        /// </summary>
        private int slectedirtype;
        private int slectedirtype2;

        private bool connected;
        private bool allRawPacketsRecieved;
        private bool allRawPacketsRecieved2;
        private bool ctrlpressed;

        /// <summary>
        /// currentRunmode starts at 0, like the other int fields here.
        /// </summary>
        private int currentRunmode;
        /// <summary>
        /// May be null, which is why Dispose checks it before calling Dispose on it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// From here down the fields reference controls; each is null until assigned, so using one
        /// earlier throws a NullReferenceException.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TextBox textBoxDebugLog;
        private System.Windows.Forms.ComboBox commandComboBox;
        private System.Windows.Forms.Button testCommandButton;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageDebug;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.TabPage tabPageIR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownTVTimeout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageSchedule;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDownPConDelay;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDownTVonDelay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownPCTimout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown numericUpDownPCoffDelay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown numericUpDownTVoffDelay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelDevice;
        private System.Windows.Forms.CheckBox checkBoxUsePCRelay;
        private System.Windows.Forms.CheckBox checkBoxUseTVRelay;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TabPage tabPageFirmware;
        private System.Windows.Forms.Button buttonUpdateFirmware;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelFirmwareUpdateStatus;
        private System.Windows.Forms.TextBox textBoxfirmwareFile;
        private System.Windows.Forms.Button buttonFirmwareBrowse;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox textBoxIRrawcode;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox textBoxIRlength;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.TextBox textBoxIRCode;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox comboBoxCodeType;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelSW;
        /// <summary>
        /// Seven AlarmControl fields are declared, numbered 1 to 7 but listed from 6 down to 1 with
        /// 7 last. They are reached by name, so this order has no effect.
        /// </summary>
        private AlarmControl alarmControl6;
        private AlarmControl alarmControl5;
        private AlarmControl alarmControl4;
        private AlarmControl alarmControl3;
        private AlarmControl alarmControl2;
        private AlarmControl alarmControl1;
        private AlarmControl alarmControl7;

        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label labeltime;
        private System.Windows.Forms.PictureBox pictureBox9;
        /// <summary>
        /// Fully qualified because both System.Threading and System.Windows.Forms are imported and
        /// each defines a Timer type, so the bare name would be ambiguous. This is the Forms timer,
        /// whose Tick event runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timerClockRefresh;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.NumericUpDown numericUpDownPCsense;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.NumericUpDown numericUpDownTVsense;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.CheckBox checkBoxInvertPC;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.CheckBox checkBoxinvertTV;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.CheckBox checkBoxenableinternalpir;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClearLog;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.NumericUpDown numericUpDownIRRepeat;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.CheckBox checkBoxForceRAWIR;
        private System.Windows.Forms.Label labelPCSenseValue;
        private System.Windows.Forms.Label labelTVSenseValue;
        private System.Windows.Forms.Label labelRunMode;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox pictureBoxDataAccess;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.CheckBox checkBoxDebugMonitor;
        private System.Windows.Forms.Button buttonLearnIR;
        private System.Windows.Forms.Button buttonTestIR;
        private System.Windows.Forms.GroupBox groupBoxDiscreteIR;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.CheckBox checkBoxDescreteIR;
        private System.Windows.Forms.Button buttonTestIR2;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.TextBox textBoxRawIR2;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.TextBox textBoxRawLength2;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.TextBox textBoxIRValue2;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.ComboBox comboBoxCodeType2;
        private System.Windows.Forms.TabControl tabControlIR;
        private System.Windows.Forms.TabPage tabPageIrOn;
        private System.Windows.Forms.TabPage tabPageIrOff;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox20;

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when reached from a
            // finalizer. On the finalizer path other managed objects may already be finalized, so
            // the container is left alone then, as it is when it was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, whatever disposing is, so the base Form still releases its own
            // resources, including the window handle, after the container.
            base.Dispose(disposing);
        }
        #endregion
    }
}
