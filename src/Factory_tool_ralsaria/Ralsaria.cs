/*
 * A Windows Forms station for testing devices. The constructor loads the configuration and
 * compacts and opens a local Access results database. It can also fetch order names from the MES
 * server. A run starts on each Start click, when auto mode sees a diag COM port appear, or again
 * and again in loop mode. StartRoutine opens a log file for the run and starts a worker thread.
 * That thread picks a WorkProcess-derived tester and calls its Initial, Work_All and Close in
 * order. It always ends in TestComplete, which on the UI thread reports to the MES, writes NV
 * flags, files the log and arms the next run. Each measurement given to
 * DeterminePassFailForSubTests is judged, shown and stored. Every control update is passed to the
 * UI thread with Invoke.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

using HelpClass;

using System.Data.OleDb;

namespace Factory_tool_ralsaria
{
    /// <summary>
    /// The form and its test flow. The constructor must finish InitDatabase before
    /// InitializeComponent, because a failed database start ends the process before any window
    /// exists.
    /// </summary>
    public class Ralsaria : System.Windows.Forms.Form
    {
        /// <summary>
        /// Disabled while a run is in progress. With the MES enabled it also stays disabled until
        /// an order name is chosen. TestComplete enables it again only when auto start is off.
        /// </summary>
        private System.Windows.Forms.Button Start;
        /// <summary>
        /// One row per judged measurement. Columns are added only for RF and WCN configurations, by
        /// InitDataListView.
        /// </summary>
        private System.Windows.Forms.ListView DisplayTestResult;
        private System.Windows.Forms.PictureBox TestStatus;
        private System.Windows.Forms.TextBox TestTime;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Serial number. Its text goes into every TestResults row and is the key for MES writes in
        /// TestComplete.
        /// </summary>
        private System.Windows.Forms.TextBox UUT_Number;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox ShowDebugMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox IMEI1;
        /// <summary>
        /// Any text other than its prompt enables Start and becomes
        /// Config_Parameter.Station_ordername.
        /// </summary>
        private System.Windows.Forms.ComboBox OrderName;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Band list for current tests. It has five top-level groups, and SetOutputFile reads their
        /// ticked children, each labelled band,channel,limit.
        /// </summary>
        public System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox MEIDNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox PORT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Wifiadd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox BTAdd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox IMEI2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Ticks once a second into UpdateTestTime while a run is in progress.
        /// </summary>
        private System.Windows.Forms.Timer RunTestTime;
        private System.Windows.Forms.Label FailedCount;
        private System.Windows.Forms.Label PassedCount;
        private System.Windows.Forms.Label TotalCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label TestFPY;
        /// <summary>
        /// Shows the error code of the last failing item, or a MES-End, NV-Read or NV-Write marker
        /// set by TestComplete.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel toolStripErrorCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// These MES counters are made visible only for the Coupling station.
        /// </summary>
        private System.Windows.Forms.Label MESFailedCount;
        private System.Windows.Forms.Label MESPassedCount;
        private System.Windows.Forms.Label MESTotalCount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label MESTestFPY;
        private System.Windows.Forms.TextBox Version;
        private System.Windows.Forms.TextBox opentime;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Standard designer disposal. It releases the components container, which owns
		/// RunTestTime.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修该此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("GSM850,128,180mA");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("EGSM,975,180mA");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("DCS,512,160mA");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("PCS,512,160mA");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("GSM", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("BC1,9750,320mA");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("BC2,9400,320mA");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("BC5,4175,320mA");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("BC8,2788,320mA");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("BC4,1412,320mA");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("WCDMA", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("BC13,23230,320mA");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("BC4,20175,320mA");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("BC17,23790,320mA");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("BC1,18300,320mA");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("BC3,19575,320mA");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("BC7,21100,320mA");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("BC19,24075,320mA");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("BC20,24300,320mA");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("BC41,41190,320mA");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("BC38,38000,320mA");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("BC39,38450,320mA");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("BC5,20525,320mA");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("BC2,18900,320mA");
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("BC40,39150,320mA");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("LTE", new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20,
            treeNode21,
            treeNode22,
            treeNode23,
            treeNode24,
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("BC0,384,240mA");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("CDMA", new System.Windows.Forms.TreeNode[] {
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("BC39,9500,320mA");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("BC34,10088,320mA");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("TDSCDMA", new System.Windows.Forms.TreeNode[] {
            treeNode29,
            treeNode30});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ralsaria));
            this.Start = new System.Windows.Forms.Button();
            this.DisplayTestResult = new System.Windows.Forms.ListView();
            this.TestStatus = new System.Windows.Forms.PictureBox();
            this.TestTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UUT_Number = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ShowDebugMessage = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.IMEI1 = new System.Windows.Forms.TextBox();
            this.OrderName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.treeView = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.MEIDNum = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PORT = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Wifiadd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.BTAdd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.IMEI2 = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripErrorCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.RunTestTime = new System.Windows.Forms.Timer(this.components);
            this.FailedCount = new System.Windows.Forms.Label();
            this.PassedCount = new System.Windows.Forms.Label();
            this.TotalCount = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TestFPY = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.MESFailedCount = new System.Windows.Forms.Label();
            this.MESPassedCount = new System.Windows.Forms.Label();
            this.MESTotalCount = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.MESTestFPY = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.TextBox();
            this.opentime = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TestStatus)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Start
            // 
            this.Start.Font = new System.Drawing.Font("Cambria", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Start.Location = new System.Drawing.Point(12, 140);
            this.Start.Name = "Start";
            this.Start.Size = new System.Drawing.Size(90, 45);
            this.Start.TabIndex = 4;
            this.Start.Text = "Start";
            this.Start.UseVisualStyleBackColor = true;
            this.Start.Click += new System.EventHandler(this.Start_Click);
            // 
            // DisplayTestResult
            // 
            this.DisplayTestResult.GridLines = true;
            this.DisplayTestResult.Location = new System.Drawing.Point(377, 462);
            this.DisplayTestResult.Name = "DisplayTestResult";
            this.DisplayTestResult.Size = new System.Drawing.Size(523, 244);
            this.DisplayTestResult.TabIndex = 26;
            this.DisplayTestResult.UseCompatibleStateImageBehavior = false;
            this.DisplayTestResult.View = System.Windows.Forms.View.Details;
            // 
            // TestStatus
            // 
            this.TestStatus.BackColor = System.Drawing.Color.Transparent;
            this.TestStatus.Location = new System.Drawing.Point(525, 13);
            this.TestStatus.Name = "TestStatus";
            this.TestStatus.Size = new System.Drawing.Size(241, 97);
            this.TestStatus.TabIndex = 36;
            this.TestStatus.TabStop = false;
            // 
            // TestTime
            // 
            this.TestTime.Location = new System.Drawing.Point(560, 210);
            this.TestTime.Name = "TestTime";
            this.TestTime.Size = new System.Drawing.Size(49, 21);
            this.TestTime.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(124, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "SN : ";
            // 
            // UUT_Number
            // 
            this.UUT_Number.Location = new System.Drawing.Point(165, 10);
            this.UUT_Number.Name = "UUT_Number";
            this.UUT_Number.Size = new System.Drawing.Size(140, 21);
            this.UUT_Number.TabIndex = 0;
            this.UUT_Number.UseWaitCursor = true;
            this.UUT_Number.WordWrap = false;
            this.UUT_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(523, 214);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = "Time:";
            // 
            // ShowDebugMessage
            // 
            this.ShowDebugMessage.BackColor = System.Drawing.Color.White;
            this.ShowDebugMessage.Location = new System.Drawing.Point(11, 462);
            this.ShowDebugMessage.Name = "ShowDebugMessage";
            this.ShowDebugMessage.ReadOnly = true;
            this.ShowDebugMessage.Size = new System.Drawing.Size(325, 244);
            this.ShowDebugMessage.TabIndex = 41;
            this.ShowDebugMessage.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(116, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "IMEI : ";
            // 
            // IMEI1
            // 
            this.IMEI1.Location = new System.Drawing.Point(164, 41);
            this.IMEI1.Name = "IMEI1";
            this.IMEI1.Size = new System.Drawing.Size(140, 21);
            this.IMEI1.TabIndex = 10;
            this.IMEI1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // OrderName
            // 
            this.OrderName.FormattingEnabled = true;
            this.OrderName.Location = new System.Drawing.Point(523, 175);
            this.OrderName.Name = "OrderName";
            this.OrderName.Size = new System.Drawing.Size(249, 20);
            this.OrderName.TabIndex = 44;
            this.OrderName.Text = "Choose ordername first";
            this.OrderName.TextChanged += new System.EventHandler(this.OrderName_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(521, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "OrderName";
            // 
            // treeView
            // 
            this.treeView.CheckBoxes = true;
            this.treeView.ImeMode = System.Windows.Forms.ImeMode.On;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(463, 447);
            this.treeView.Name = "treeView";
            treeNode1.Checked = true;
            treeNode1.Name = "treenodeGSM850";
            treeNode1.Text = "GSM850,128,180mA";
            treeNode2.Checked = true;
            treeNode2.Name = "treenodeEGSM";
            treeNode2.Text = "EGSM,975,180mA";
            treeNode3.Checked = true;
            treeNode3.Name = "treenodeDCS";
            treeNode3.Text = "DCS,512,160mA";
            treeNode4.Checked = true;
            treeNode4.Name = "treenodePCS";
            treeNode4.Text = "PCS,512,160mA";
            treeNode5.Checked = true;
            treeNode5.Name = "treenodeGSM";
            treeNode5.SelectedImageIndex = -2;
            treeNode5.Text = "GSM";
            treeNode6.Checked = true;
            treeNode6.Name = "treenodeWCDMACompBC1";
            treeNode6.Text = "BC1,9750,320mA";
            treeNode7.Name = "treenodeWCDMACompBC2";
            treeNode7.Text = "BC2,9400,320mA";
            treeNode8.Name = "treenodeWCDMACompBC5";
            treeNode8.Text = "BC5,4175,320mA";
            treeNode9.Checked = true;
            treeNode9.Name = "treenodeWCDMACompBC8";
            treeNode9.Text = "BC8,2788,320mA";
            treeNode10.Name = "treenodeWCDMACompBC4";
            treeNode10.Text = "BC4,1412,320mA";
            treeNode11.Name = "treenodeWCDMA";
            treeNode11.Text = "WCDMA";
            treeNode12.Name = "treenodeLTEBC13";
            treeNode12.Text = "BC13,23230,320mA";
            treeNode13.Name = "treenodeLTEBC4";
            treeNode13.Text = "BC4,20175,320mA";
            treeNode14.Name = "treenodeLTEBC17";
            treeNode14.Text = "BC17,23790,320mA";
            treeNode15.Name = "treenodeLTEBC1";
            treeNode15.Text = "BC1,18300,320mA";
            treeNode16.Checked = true;
            treeNode16.Name = "treenodeLTEBC3";
            treeNode16.Text = "BC3,19575,320mA";
            treeNode17.Checked = true;
            treeNode17.Name = "treenodeLTEBC7";
            treeNode17.Text = "BC7,21100,320mA";
            treeNode18.Name = "treenodeLTEBC19";
            treeNode18.Text = "BC19,24075,320mA";
            treeNode19.Checked = true;
            treeNode19.Name = "treenodeLTEBC20";
            treeNode19.Text = "BC20,24300,320mA";
            treeNode20.Name = "treenodeLTEBC41";
            treeNode20.Text = "BC41,41190,320mA";
            treeNode21.Checked = true;
            treeNode21.Name = "treenodeLTEBC38";
            treeNode21.Text = "BC38,38000,320mA";
            treeNode22.Name = "treenodeLTEBC39";
            treeNode22.Text = "BC39,38450,320mA";
            treeNode23.Name = "treenodeLTEBC5";
            treeNode23.Text = "BC5,20525,320mA";
            treeNode24.Name = "treenodeLTEBC2";
            treeNode24.Text = "BC2,18900,320mA";
            treeNode25.Checked = true;
            treeNode25.Name = "treenodeLTEBC40";
            treeNode25.Text = "BC40,39150,320mA";
            treeNode26.Name = "treenodeLTE";
            treeNode26.Text = "LTE";
            treeNode27.Name = "treenodeCDMABC0";
            treeNode27.Text = "BC0,384,240mA";
            treeNode28.Name = "treenodeCDMA";
            treeNode28.Text = "CDMA";
            treeNode29.Name = "treenodeLTEBC39";
            treeNode29.Text = "BC39,9500,320mA";
            treeNode30.Name = "treenodeLTEBC34";
            treeNode30.Text = "BC34,10088,320mA";
            treeNode31.Name = "treenodeTDSCDMA";
            treeNode31.Text = "TDSCDMA";
            this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5,
            treeNode11,
            treeNode26,
            treeNode28,
            treeNode31});
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(175, 185);
            this.treeView.TabIndex = 46;
            this.treeView.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(114, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 12);
            this.label5.TabIndex = 47;
            this.label5.Text = "MEID : ";
            // 
            // MEIDNum
            // 
            this.MEIDNum.Location = new System.Drawing.Point(163, 112);
            this.MEIDNum.Name = "MEIDNum";
            this.MEIDNum.Size = new System.Drawing.Size(140, 21);
            this.MEIDNum.TabIndex = 48;
            this.MEIDNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(327, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 49;
            this.label6.Text = "Port：";
            // 
            // PORT
            // 
            this.PORT.Location = new System.Drawing.Point(377, 13);
            this.PORT.Name = "PORT";
            this.PORT.Size = new System.Drawing.Size(56, 21);
            this.PORT.TabIndex = 50;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(114, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 53;
            this.label7.Text = "Wifi: ";
            // 
            // Wifiadd
            // 
            this.Wifiadd.Location = new System.Drawing.Point(163, 178);
            this.Wifiadd.Name = "Wifiadd";
            this.Wifiadd.Size = new System.Drawing.Size(140, 21);
            this.Wifiadd.TabIndex = 3;
            this.Wifiadd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(116, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 51;
            this.label8.Text = "Bt : ";
            // 
            // BTAdd
            // 
            this.BTAdd.Location = new System.Drawing.Point(164, 144);
            this.BTAdd.Name = "BTAdd";
            this.BTAdd.Size = new System.Drawing.Size(140, 21);
            this.BTAdd.TabIndex = 2;
            this.BTAdd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(109, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 55;
            this.label9.Text = "IMEI2 : ";
            // 
            // IMEI2
            // 
            this.IMEI2.Location = new System.Drawing.Point(163, 77);
            this.IMEI2.Name = "IMEI2";
            this.IMEI2.Size = new System.Drawing.Size(140, 21);
            this.IMEI2.TabIndex = 1;
            this.IMEI2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UUT_Number_KeyPress);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripErrorCode});
            this.statusStrip1.Location = new System.Drawing.Point(0, 709);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(912, 30);
            this.statusStrip1.TabIndex = 90;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(76, 25);
            this.toolStripStatusLabel1.Text = "Error Code:";
            // 
            // toolStripErrorCode
            // 
            this.toolStripErrorCode.ActiveLinkColor = System.Drawing.Color.Black;
            this.toolStripErrorCode.AutoSize = false;
            this.toolStripErrorCode.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripErrorCode.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.toolStripErrorCode.Name = "toolStripErrorCode";
            this.toolStripErrorCode.Size = new System.Drawing.Size(118, 20);
            // 
            // RunTestTime
            // 
            this.RunTestTime.Interval = 1000;
            this.RunTestTime.Tick += new System.EventHandler(this.UpdateTestTime);
            // 
            // FailedCount
            // 
            this.FailedCount.Location = new System.Drawing.Point(388, 132);
            this.FailedCount.Name = "FailedCount";
            this.FailedCount.Size = new System.Drawing.Size(70, 12);
            this.FailedCount.TabIndex = 97;
            // 
            // PassedCount
            // 
            this.PassedCount.Location = new System.Drawing.Point(388, 113);
            this.PassedCount.Name = "PassedCount";
            this.PassedCount.Size = new System.Drawing.Size(70, 12);
            this.PassedCount.TabIndex = 96;
            // 
            // TotalCount
            // 
            this.TotalCount.Location = new System.Drawing.Point(388, 94);
            this.TotalCount.Name = "TotalCount";
            this.TotalCount.Size = new System.Drawing.Size(70, 12);
            this.TotalCount.TabIndex = 95;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(328, 132);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 94;
            this.label15.Text = "Failed :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(328, 113);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 93;
            this.label14.Text = "Passed :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(328, 94);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 92;
            this.label13.Text = "Total :";
            // 
            // TestFPY
            // 
            this.TestFPY.AutoSize = true;
            this.TestFPY.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestFPY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.TestFPY.Location = new System.Drawing.Point(378, 57);
            this.TestFPY.Name = "TestFPY";
            this.TestFPY.Size = new System.Drawing.Size(115, 39);
            this.TestFPY.TabIndex = 91;
            this.TestFPY.Text = "0.00%";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(328, 214);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 99;
            this.label10.Text = "MES_Failed :";
            this.label10.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(328, 195);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 98;
            this.label11.Text = "MES_Passed :";
            this.label11.Visible = false;
            // 
            // MESFailedCount
            // 
            this.MESFailedCount.Location = new System.Drawing.Point(412, 215);
            this.MESFailedCount.Name = "MESFailedCount";
            this.MESFailedCount.Size = new System.Drawing.Size(70, 12);
            this.MESFailedCount.TabIndex = 101;
            this.MESFailedCount.Visible = false;
            // 
            // MESPassedCount
            // 
            this.MESPassedCount.Location = new System.Drawing.Point(411, 196);
            this.MESPassedCount.Name = "MESPassedCount";
            this.MESPassedCount.Size = new System.Drawing.Size(70, 12);
            this.MESPassedCount.TabIndex = 100;
            this.MESPassedCount.Visible = false;
            // 
            // MESTotalCount
            // 
            this.MESTotalCount.Location = new System.Drawing.Point(411, 179);
            this.MESTotalCount.Name = "MESTotalCount";
            this.MESTotalCount.Size = new System.Drawing.Size(70, 12);
            this.MESTotalCount.TabIndex = 104;
            this.MESTotalCount.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(329, 178);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 12);
            this.label18.TabIndex = 103;
            this.label18.Text = "MES_Total :";
            this.label18.Visible = false;
            // 
            // MESTestFPY
            // 
            this.MESTestFPY.AutoSize = true;
            this.MESTestFPY.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MESTestFPY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.MESTestFPY.Location = new System.Drawing.Point(406, 141);
            this.MESTestFPY.Name = "MESTestFPY";
            this.MESTestFPY.Size = new System.Drawing.Size(115, 39);
            this.MESTestFPY.TabIndex = 102;
            this.MESTestFPY.Text = "0.00%";
            this.MESTestFPY.Visible = false;
            // 
            // Version
            // 
            this.Version.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Version.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Version.Location = new System.Drawing.Point(523, 113);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(243, 22);
            this.Version.TabIndex = 105;
            this.Version.Text = "Version = ";
            // 
            // opentime
            // 
            this.opentime.Location = new System.Drawing.Point(626, 211);
            this.opentime.Name = "opentime";
            this.opentime.Size = new System.Drawing.Size(146, 21);
            this.opentime.TabIndex = 106;
            // 
            // Ralsaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(912, 739);
            this.Controls.Add(this.opentime);
            this.Controls.Add(this.Version);
            this.Controls.Add(this.MESTotalCount);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.MESTestFPY);
            this.Controls.Add(this.MESFailedCount);
            this.Controls.Add(this.MESPassedCount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.FailedCount);
            this.Controls.Add(this.PassedCount);
            this.Controls.Add(this.TotalCount);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TestFPY);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.IMEI2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Wifiadd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.BTAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.PORT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.MEIDNum);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.OrderName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.IMEI1);
            this.Controls.Add(this.ShowDebugMessage);
            this.Controls.Add(this.TestTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.UUT_Number);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TestStatus);
            this.Controls.Add(this.DisplayTestResult);
            this.Controls.Add(this.Start);
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ralsaria";
            this.Text = "Factory_Tool_Ralsaria";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Factory_Tool_Ralsaria_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Factory_Tool_Ralsaria_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TestStatus)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Worker thread of the current run; it is aborted when the form closes.
        /// </summary>
        private System.Threading.Thread m_WorkerThread = null;
        /// <summary>
        /// Tester for the current run, chosen in WorkerThreadFunction. TestComplete uses it for NV
        /// writes and file names and then sets it to null.
        /// </summary>
        private WorkProcess m_Work = null;
        /// <summary>
        /// MES connection. The constructor and OrderName_TextChanged use it, StartRoutine clears
        /// it, and TestComplete opens a fresh one for each run and then releases it.
        /// </summary>
        public DataBaseHelper.DbHerlpClass m_DB = null;
        /// <summary>
        /// Set from Station_name in the constructor. It stays UNUSED when the database is off or
        /// the name is not one of the listed stations.
        /// </summary>
        public DataBaseHelper.ONLINE_STATION station = DataBaseHelper.ONLINE_STATION.UNUSED;
        /// <summary>
        /// linenumber and host are read from the MES when an order name is chosen, and are passed
        /// back with each MES write.
        /// </summary>
        public string linenumber = null;
        public string host = null;
		/// <summary>
		/// Filled by reference from the MES order items.
		/// </summary>
		public string SWVersion = "Ver";
        /// <summary>
        /// Set by threadForAutoStart to the COM number of the diag port it found.
        /// </summary>
        public ushort AutoStartPort = 0;
        /// <summary>
        /// Loaded first in the constructor; the start-up, run and completion steps below read their
        /// switches from it.
        /// </summary>
        public Config Config_Parameter = new Config();
        /// <summary>
        /// Holds the time-stamped log name while a run is in progress. TestComplete replaces it
        /// with the final PSN/IMEI/MEID-based name.
        /// </summary>
        private string ReportFileName = "";

        /// <summary>
        /// Result of the run in progress. The worker starts it at FAIL and sets PASS only after all
        /// three stages succeed.
        /// </summary>
        private string TotalTestResult = "FAIL";
        /// <summary>
        /// Counters for this session only. They start at zero each time the form is created and are
        /// updated in TestComplete.
        /// </summary>
        private int TotalTestCount = 0;
        private int TotalPassedCount = 0;
        private int TotalFailedCount = 0;
        private double TotalFPY = 0;
        /// <summary>
        /// Captured when the form is created. It marks the start of the window for the Coupling
        /// statistics read from the MES.
        /// </summary>
        private string Starttime = DateTime.Now.ToString();
        /// <summary>
        /// Opened once by InitDatabase and kept open for every insert made by ShowTestResult_func.
        /// </summary>
        OleDbConnection ResultDbConnetion = null;
        /// <summary>
        /// Row count of TestResults, read at start-up.
        /// </summary>
        private int RecordCount = 0;

        /// <summary>
        /// StartTest is set when a run starts; UpdateTestTime measures from it.
        /// </summary>
        private TimeSpan StartTest = new TimeSpan();
        private TimeSpan EndTest = new TimeSpan();
		/// <summary>
		/// Non-null only between SetOutputFile and TestComplete, or until the form closes. While it
		/// is open, AddStringtoLog copies every message into it.
		/// </summary>
		public TextWriter SaveLogFile = null;
		/// <summary>
		/// LogFileName is where the run's log is written. TestComplete moves it into
		/// PassLogFilePath or FailLogFilePath.
		/// </summary>
		private string LogFileName;
		private string PassLogFilePath;
		private string FailLogFilePath;

		/// <summary>
		/// Builds the form in a fixed order: configuration, then the local database, then the
		/// controls, then the optional MES set-up and auto start.
		/// </summary>
		public Ralsaria()
		{
			Config_Parameter.LoadConfig();//从xml配置文件中获取所有配置参数信息：binder odbc qmsl adb database
            // InitDatabase has already shown its own message; Exit(0) ends the process before any
            // window is shown.
            if (!InitDatabase())
            {
                Environment.Exit(0);
            }

			InitializeComponent();

            // Appends the assembly version to the Version box, so it reads "Version = " followed
            // by, for example, 1.0.0.0.
            Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName name = ass.GetName();
            System.Version ver = name.Version;
            Version.Text += ver.ToString();

            // Hidden by default; only RF and WCN configurations show it with columns.
            // ShowTestResult_func still adds rows while it is hidden.
            DisplayTestResult.Visible = false;
            opentime.Text = DateTime.Now.ToString() + " open";
			// The band tree is shown only for current tests. ExpandAll lets every band be ticked.
			if (Config_Parameter.Current_enable)
			{
				treeView.Visible = true;
				treeView.ExpandAll();
			}
            if (Config_Parameter.Config_Name.Contains("Config_RF_Test") || Config_Parameter.Config_Name.Contains("Config_WCN_Test"))
            {
                DisplayTestResult.Visible = true;
                InitDataListView();
            }
            // With the MES enabled, Start stays disabled until OrderName_TextChanged sees a real
            // order name.
            if (Config_Parameter.Database_enable)
            {
                Start.Enabled = false;
                m_DB = new DataBaseHelper.DbHerlpClass();
                // A failed connect returns from the constructor at once. The order list stays
                // empty, the ready image is not set and the auto-start thread is not started.
                if (!m_DB.ConnectToSql(Config_Parameter.m_strSever, Config_Parameter.m_strUser, Config_Parameter.m_strPassword, Config_Parameter.m_strDatabase))
                {
                    MessageBox.Show("Mes system error, please check network");
                    return;
                }

                // The cellular stations read their order names from one server list, and GPS,
                // Coupling and Current from another. Any other station name leaves m_OderName
                // null.
                String m_OderName = null;
                switch (Config_Parameter.Station_name)
				{
                    case "GSM":
                    case "LTE":
                    case "TD":
                    case "WCDMA":
                        m_OderName = m_DB.GetOrederNameFromServer();
                        break;
                    case "GPS":
                    case "Coupling":
                    case "Current":
                        m_OderName = m_DB.GetFpOrederNameFromServer();
						break;
                }

				// Maps the station name to the MES station value. Coupling also shows the MES
				// counters that TestComplete fills in.
				switch (Config_Parameter.Station_name)
				{
                    case "GSM":
						station = DataBaseHelper.ONLINE_STATION.GSMTEST;
						break;
                    case "LTE":
						station = DataBaseHelper.ONLINE_STATION.LTETEST;
						break;
                    case "TD":
						station = DataBaseHelper.ONLINE_STATION.TDTEST;
						break;
                    case "WCDMA":
						station = DataBaseHelper.ONLINE_STATION.WCDMATEST;
						break;
                    case "GPS":
						station = DataBaseHelper.ONLINE_STATION.GPSTEST;
						break;
					case "Coupling":
                        MESTestFPY.Visible = true;
                        label18.Visible = true;
                        MESTotalCount.Visible = true;
                        label11.Visible = true;
                        MESPassedCount.Visible = true;
                        label10.Visible = true;
                        MESFailedCount.Visible = true;
						station = DataBaseHelper.ONLINE_STATION.COUPLING;
						break;
					case "Current":
						station = DataBaseHelper.ONLINE_STATION.CURRENTTEST;
						break;
				}
                // The server returns one comma-separated string. Empty entries are dropped, so
                // "A01,,B02" yields two items.
                if (m_OderName != null)
                    OrderName.Items.AddRange(m_OderName.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            }
            TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.ready;
            // The detection loop runs on its own thread because it sleeps and polls the hardware
            // list.
            if (Config_Parameter.Auto_Enable)
                new Thread(threadForAutoStart).Start();
		}

        /// <summary>
        /// Compacts Results.mdb in the application folder, opens the connection kept in
        /// ResultDbConnetion and counts its rows. It returns false, after showing a message, when
        /// compacting or counting fails.
        /// </summary>
        public bool InitDatabase()
        {
            string DbPath = Application.StartupPath + "\\database\\Results.mdb";
            string DbConnection = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=0;Data Source=" + DbPath + ";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:Encrypt Database=False";

            //优化
            try
            {
                // Compacting must come before the connection is opened, because it replaces the
                // file on disk.
                CompactAccessDB(DbConnection, DbPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Compact Database Fail ,Please check results.mdb!" + ex.ToString());
                return false;
            }

            //读取
            string connect = "Data Source=" + DbPath + ";Jet OLEDB:Engine Type=5;Provider=Microsoft.Jet.OLEDB.4.0;";
            // This connection stays open for the life of the form and is shared by every insert.
            ResultDbConnetion = new OleDbConnection(connect);
            ResultDbConnetion.Open();
            string commandString = "select count(*) from TestResults";
            OleDbCommand cmd = new OleDbCommand(commandString, ResultDbConnetion);
            try
            {
                cmd.ExecuteNonQuery();
                RecordCount = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Get Record Counts Fail ,Please check results.mdb!" + ex.ToString());
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
            return true;
        }

		/// <summary>
		/// Compacts an Access file through the JRO COM engine, created late-bound by ProgID.
		/// CompactDatabase writes a compacted copy to tempdb.mdb; then the original at mdwfilename
		/// is deleted and the copy is renamed to it.
		/// </summary>
		public static void CompactAccessDB(string connectionString, string mdwfilename)
		{
			object[] objargs;
			object objJRO = Microsoft.VisualBasic.Interaction.CreateObject("JRO.JetEngine");
			string tempfile = Application.StartupPath + "\\database\\tempdb.mdb";
			objargs = new object[2] { connectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tempfile + ";Jet OLEDB:Engine Type=5" };
			// InvokeMember calls the COM method by name. Its two arguments are the source and
			// destination connection strings.
			objJRO.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, objJRO, objargs);

			// Delete comes first because File.Move throws when the target already exists.
			File.Delete(mdwfilename);
			File.Move(tempfile, mdwfilename);
			// Releases the runtime callable wrapper now rather than at finalization.
			if (System.Runtime.InteropServices.Marshal.IsComObject(objJRO))
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objJRO);
			objJRO = null;
		}

		/// <summary>
		/// Parameterless delegate used to run StartRoutine, UI_Ready and UI_Setting on the UI
		/// thread.
		/// </summary>
		public delegate void DelegateStart();
        /// <summary>
        /// Polls the device list once a second and starts a run when a diag device with a COM port
        /// appears. It first waits for a list with no diag device, so a device still attached from
        /// the previous run does not start a new one. suspend false means waiting for the diag
        /// device to go away; true means waiting for one to appear.
        /// </summary>
        private void threadForAutoStart()
		{
			bool suspend = false;

			while (Config_Parameter.Auto_Enable)
			{
				Thread.Sleep(1000);
				String port = "";
				bool stopthread = false;
				List<HardwareInfo> infoList = HardwareClass.GetHardwareTable();
				if (suspend)
				{
					foreach (HardwareInfo Hardinfo in infoList)
					{
						if (Hardinfo.DeviceName.ToLower().Contains("diag"))
						{
							if (Hardinfo.FriendlyName.Contains("(COM"))
							{						
								// Example: a friendly name ending in "(COM12)" gives "12)" after
								// the first Substring and "12" after the second, so AutoStartPort
								// becomes 12.
								port = Hardinfo.FriendlyName.Substring(Hardinfo.FriendlyName.IndexOf("(COM") + 4);
								port = port.Substring(0, port.IndexOf(")"));
								AutoStartPort = Convert.ToUInt16(port);
								stopthread = true;
							
								break;
							}
						}//end if
						// Runs for each entry that does not end the scan, keeping the ready image
						// shown while waiting.
						UI_Ready();
					}
				}
				else
				{
					// suspend ends true only when the list is non-empty and holds no diag device.
					// Each non-diag entry sets it, and a diag entry resets it and stops the scan.
					// An empty list leaves it false.
					foreach (HardwareInfo Hardinfo in infoList)
					{
						if (Hardinfo.DeviceName.ToLower().Contains("diag"))
						{
							suspend = false;
							break;
						}

						suspend = true;
					}//end foreach
				}

				if (stopthread)
				{
				
					break;			
				}
			}
		    //if port name detected , then stop detecting
			
			UI_Setting();//状态进入开始测试
			// Invoke blocks until StartRoutine has launched the worker, then this thread ends.
			// TestComplete starts a new detection thread for the next device.
			this.Invoke(new DelegateStart(StartRoutine));
		}


        /// <summary>
        /// Re-runs itself on the UI thread when called from the detection thread, then shows the
        /// ready image.
        /// </summary>
        private void UI_Ready()
        {
            if (Start.InvokeRequired)
            {
                DelegateStart ready = new DelegateStart(UI_Ready);
                this.Invoke(ready, null);
            }
            else
            {
                TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.ready;
            }
        }


        /// <summary>
        /// Does on the UI thread what Start_Click does before a manual run. It disables Start,
        /// clears the previous run's messages, rows and error code, and starts the clock.
        /// </summary>
        private void UI_Setting()
        {
            if (Start.InvokeRequired)
            {
                DelegateStart startbutton = new DelegateStart(UI_Setting);
                this.Invoke(startbutton, null);
            }
            else
            {
                Start.Enabled = false;       
                ShowDebugMessage.Text = "";
                DisplayTestResult.Items.Clear();
                toolStripErrorCode.Text = "";
                RunTestTime.Start();
            }
        }

		/// <summary>
		/// Common start of every run, on the UI thread. It opens the log, starts the clock and
		/// launches the worker, then returns at once; the run ends in TestComplete.
		/// </summary>
		private void StartRoutine()
		{
            if (Config_Parameter.LoopTest_Enable)
                TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.Loop;
            else
                TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.running;

			// Must come before the worker starts. It opens the file AddStringtoLog writes to and,
			// for current tests, fills the band arrays in Config_Parameter from the tree.
			SetOutputFile();

			// UpdateTestTime subtracts from StartTest. RunTestTime may already be running from
			// UI_Setting, and starting it again has no further effect.
			StartTest = new TimeSpan(DateTime.Now.Ticks);
			RunTestTime.Start();
		
			m_WorkerThread = null;
			m_Work = null;
			// The MES connection is dropped here; TestComplete opens its own.
			m_DB = null;
			// Nothing in this form enables OrderName again, so the order is fixed from the first
			// run on.
			OrderName.Enabled = false;
            try
            {
                // The worker runs WorkerThreadFunction. It reaches controls only through the
                // Invoke-based helpers of this form.
                m_WorkerThread = new Thread(WorkerThreadFunction);
                m_WorkerThread.Name = "DUT";
                m_WorkerThread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                
            }
		}


        /// <summary>
        /// Manual start: clears the previous run's output and hands over to StartRoutine. Start
        /// stays disabled until TestComplete.
        /// </summary>
        private void Start_Click(object sender, System.EventArgs e)
        {
            Start.Enabled = false;

            ShowDebugMessage.Text = "";
            DisplayTestResult.Items.Clear();
            toolStripErrorCode.Text = "";

            StartRoutine();
        }

        /// <summary>
        /// Runs on the DUT thread. It picks the tester from the configuration, then calls Initial,
        /// Work_All and Close in that order, stopping at the first false. On every path the finally
        /// block passes the result to TestComplete. TestComplete runs on the UI thread and blocks
        /// this thread until it finishes.
        /// </summary>
        private void WorkerThreadFunction()
		{
			try
			{
                
				// Reset so that an earlier PASS cannot carry into this run.
				TotalTestResult = "FAIL";
				// 根据Config.xml确定调用哪个模块
				if (Config_Parameter.Callbox_enable)
				{
					// Callbox settings are checked before WCN settings. An unlisted name falls
					// back to the plain WorkProcess.
					switch (Config_Parameter.Callbox_name)
					{
						// "8820" and "8960" leave m_Work null, so Initial() then throws a null
						// reference. That is logged and the run is reported as FAIL; TestComplete
						// then skips what needs the phone.
						case "CMW":
                            m_Work = new CMW500(this);
							break;
						case "8820":
							break;
						case "8960":
							break;
						default:
							m_Work = new WorkProcess(this);
							break;
					}
				}
				else if (Config_Parameter.WCN_enable)
				{
					// The WCN tester choice applies only when the callbox is disabled.
					switch (Config_Parameter.WCN_name)
					{
						case "IQ2010":
							m_Work = new IQ2010(this);
							break;
						default:
							m_Work = new WorkProcess(this);
							break;
					}
				}
				else
                    m_Work = new WorkProcess(this);
				//开启启动module。
                if (!Initial())
                {
                    TotalTestResult = "FAIL";
                    return;
                }

                if (!Test_function())
                {
                    TotalTestResult = "FAIL";
                    return;
				}

                // Close still decides the result: a run whose tests passed but whose Close fails
                // is reported as FAIL.
                if (!CloseAll())
                {
                    TotalTestResult = "FAIL";
                }
                else
                    TotalTestResult = "PASS";
				
			}
			catch (Exception ex)
			{
                
				// Exceptions from the tester end here. The full text goes to the screen and, when
				// open, to the log file.
				AddStringtoLog(ex.ToString(), MessageType.LOG_ERROR);
				TotalTestResult = "FAIL";
				return;
			}
			finally
			{
				// Runs on every path, including the early returns above.
				TestComplete(TotalTestResult);
            }
		}

        /// <summary>
        /// Judges one measurement, shows it, stores it in the local database and tells the caller
        /// whether to go on. Result may be PASS, FAIL, a number, or "*" or empty. It is rewritten
        /// in place, so the caller afterwards sees P, F or 999999. The return is always true when
        /// Fail_Stop is off; when Fail_Stop is on, it is true only for a pass.
        /// </summary>
        public bool DeterminePassFailForSubTests(ref string TestName, ref string Result, ref string LowSpec, ref string HighSpec, ref string Unit, ref string ErrorCode, ref string Comment, ref string Standard
            , ref string OLVL, ref string ILVL, string ULCH = "0", string Band = "0", string DLCH = "0")
        {
            double Low = 0;
            double High = 0;
            double Limit = 0;
            string PassFail = "FAIL";
            try
            {
                SendTestResult m_SendTestResult = new SendTestResult();

                // A missing reading becomes 999999 and is then judged like any number, so it fails
                // unless HighSpec is at least that.
                if (Result == "*" || Result == "")
                    Result = "999999";

                //检查是否是pass/fail的测试项
                if (Result == "PASS")
                {
                    PassFail = "PASS";
                    Result = "P";
                }
                else if (Result == "FAIL")
                {
                    PassFail = "FAIL";
                    Result = "F";
                    m_SendTestResult.sErrorCode = ErrorCode;
                }
                else//检查results是一般数值
                {
                    // A result that is neither PASS, FAIL nor a number is logged and returns false
                    // at once, even when Fail_Stop is off. It is neither shown nor stored.
                    bool bError = double.TryParse(Result, out Limit);

                    if (bError == false)
                    {
                        AddStringtoLog("Can't convert to double: " + Result, MessageType.LOG_ERROR);
                        return false;
                    }
                    Limit = Convert.ToDouble(Result);
                    // Limits are inclusive. Example: with LowSpec 10 and HighSpec 20, results 10,
                    // 12.5 and 20 pass, while 9.99 and 20.01 fail. A spec that does not parse
                    // throws; the catch below logs it and the item stays FAIL without being shown.
                    Low = Convert.ToDouble(LowSpec);
                    High = Convert.ToDouble(HighSpec);
                    if (Limit < Low || Limit > High)
                    {
                        PassFail = "FAIL";
                        m_SendTestResult.sErrorCode = ErrorCode;
                    }
                    else
                    {
                        PassFail = "PASS";
                        // Passing items carry no error code.
                        m_SendTestResult.sErrorCode = null;
                    }
                }

                //将结果保存到本地
                m_SendTestResult.Result = Result;
                m_SendTestResult.sTestItem = TestName;
                m_SendTestResult.sStatus = PassFail;
                m_SendTestResult.sUnits = Unit;
                m_SendTestResult.sLSpec = LowSpec;
                m_SendTestResult.sHSpec = HighSpec;
                m_SendTestResult.sStandard = Standard;
                m_SendTestResult.sComment = Comment;
                m_SendTestResult.OLVL = OLVL;
                m_SendTestResult.ILVL = ILVL;
                m_SendTestResult.Band = Band;
                m_SendTestResult.ULCH = ULCH;
                m_SendTestResult.DLCH = DLCH;
                // Runs on the UI thread and waits until the row is shown and stored.
                ShowTestResult_func(ref m_SendTestResult);
            }
            catch (SystemException MySysException)
            {
                AddStringtoLog("Error in DeterminePassFail() TestName=" + TestName + "\r\nResult=" + Result + "\r\n" + MySysException.StackTrace, MessageType.LOG_ERROR);
                Console.WriteLine("Error in DeterminePassFail() TestName=" + TestName + "\r\nResult=" + Result + "\r\n" + MySysException.StackTrace);
            }
            if (Config_Parameter.Fail_Stop == false)/////出现错误时是否停止测试
                return true;
            else
            {
                if (PassFail == "PASS")
                    return true;
                else
                    return false;
            }

        }

		public delegate void DelegateShowTestResult_func(ref SendTestResult ShowDataLog);
		/// <summary>
		/// Adds one coloured row to DisplayTestResult and inserts the same item into TestResults.
		/// Any status other than PASS makes the row red and sends the error code to the log and the
		/// status bar.
		/// </summary>
		public void ShowTestResult_func(ref SendTestResult ShowDataLog)
		{
			//determine main thread execute or call by other thread
			if (DisplayTestResult.InvokeRequired)
			{
				DelegateShowTestResult_func Showtestresult = new DelegateShowTestResult_func(ShowTestResult_func);
				this.Invoke(Showtestresult, new object[] { ShowDataLog });
			}
			else
			{
				// The column order matches InitDataListView: item, rounded result, low, high,
				// status, unit.
				String[] ShowDataItem = new string[]                                                    
				{ 				
					ShowDataLog.sTestItem,										
					Round(ShowDataLog.Result),																	
					ShowDataLog.sLSpec,		
					ShowDataLog.sHSpec,					
					ShowDataLog.sStatus,			
					ShowDataLog.sUnits				
				};
				ListViewItem DisplayDataItem = new ListViewItem(ShowDataItem);

				if (ShowDataLog.sStatus == "PASS")
				{
					DisplayDataItem.BackColor = Color.GreenYellow;
				}
				else
				{
					DisplayDataItem.BackColor = Color.Red;
                    AddStringtoLog("Test Fail,Error Code : " + ShowDataLog.sErrorCode, MessageType.LOG_ERROR);
                    toolStripErrorCode.Text = ShowDataLog.sErrorCode;
				}

                DisplayTestResult.Items.Add(DisplayDataItem);
                DisplayTestResult.Items[DisplayTestResult.Items.Count - 1].EnsureVisible();
				DisplayTestResult.Update();

				//保存测试数据到数据库
                string ShowDataSNumber = UUT_Number.Text;
                // An empty serial or IMEI is stored as "0".
                if (ShowDataSNumber == "")
                    ShowDataSNumber = "0";

                string ShowDataImei = IMEI1.Text;
                if (ShowDataImei == "")
                    ShowDataImei = "0";

                // OLE DB binds the ? placeholders by position, not by name. The 17 entries of
                // CommandValues must therefore stay in exactly the column order listed here.
                String CommandSave = "insert into TestResults (TestStation,TestName,LSpec,Result,HSpec,Unit,ErrorCode,BoardNo, Comment,TestStatus,Standard,IMEI,DLCH,ULCH,BandNumber,OLVL,ILVL) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                string[] CommandValues = new string[]
                {
                    Config_Parameter.Station_name, ShowDataLog.sTestItem, ShowDataLog.sLSpec, ShowDataLog.Result, ShowDataLog.sHSpec, ShowDataLog.sUnits,
                    ShowDataLog.sErrorCode, ShowDataSNumber, ShowDataLog.sComment, ShowDataLog.sStatus, ShowDataLog.sStandard, ShowDataImei, ShowDataLog.DLCH,
                    ShowDataLog.ULCH, ShowDataLog.Band, ShowDataLog.OLVL, ShowDataLog.ILVL
                };
                OleDbCommand command = new OleDbCommand(CommandSave, ResultDbConnetion);
                // Null values are stored as empty strings.
                foreach (string CommandValue in CommandValues)
                    command.Parameters.AddWithValue("?", CommandValue ?? "");
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Only the SQL text with its placeholders is appended to the error file, with
                    // a time stamp; the values are not.
                    StreamWriter sw = new StreamWriter("C:\\temp\\database_error.txt", true);
                    sw.WriteLine(DateTime.Now.ToString() + "\t," + CommandSave);
                    sw.Close();
                    sw = null;

                    AddStringtoLog(ex.ToString(), MessageType.LOG_ERROR);
                    // The message box is on the UI thread, so a worker waiting in Invoke is paused
                    // until it is dismissed.
                    MessageBox.Show("Save datalog to Database FAIL,please install DB driver!!!");
                }
                finally
                {
                    command.Dispose();
                }
			}
		}

        /// <summary>
        /// Formats a numeric result with two decimals for display; the stored value keeps its full
        /// text. P, F and empty pass through unchanged, and non-numeric text is returned as it is
        /// after a warning. Example: "3.14159" becomes "3.14", and "999999" becomes "999999.00".
        /// </summary>
        public string Round(string Source)
        {
            if (Source == "P" || Source == "F" || Source == "")
                return Source;

            try
            {
                double Num = Convert.ToDouble(Source);
                string Result = Num.ToString("f2");
                return Result;
            }
            catch (Exception MyException)
            {
                AddStringtoLog(MyException.ToString() + Source, MessageType.LOG_WARNING);

                return Source;
            }
        }

        /// <summary>
        /// Clear removes both items and columns. The six columns added here fix the order
        /// ShowTestResult_func writes in.
        /// </summary>
        private void InitDataListView()
        {
            DisplayTestResult.Clear();
            DisplayTestResult.Columns.Add("TestItem", 185, HorizontalAlignment.Left);
            DisplayTestResult.Columns.Add("Result", 55, HorizontalAlignment.Left);
            DisplayTestResult.Columns.Add("LSpec", 50, HorizontalAlignment.Left);
            DisplayTestResult.Columns.Add("HSpec", 50, HorizontalAlignment.Left);
            DisplayTestResult.Columns.Add("Status", 50, HorizontalAlignment.Left);
            DisplayTestResult.Columns.Add("Unit", 40, HorizontalAlignment.Left);
        }

        public delegate void DelegateAddTextWithMessageType(String s, MessageType MessageType);
		/// <summary>
		/// Shows a message in ShowDebugMessage and, while a run's log file is open, also writes it
		/// there with a time stamp and its type. The box's background takes the colour of the last
		/// message's type: yellow for warnings, red for errors, light cyan for normal.
		/// </summary>
		public void AddStringtoLog(String DebugLog, MessageType MessageType)
		{
			try
			{
				if (ShowDebugMessage.InvokeRequired)
				{
					DelegateAddTextWithMessageType AddStringtoMessage = new DelegateAddTextWithMessageType(AddStringtoLog);
					this.Invoke(AddStringtoMessage, new Object[] { DebugLog, MessageType });
					return;
				}
				ShowDebugMessage.AppendText(DebugLog + Environment.NewLine);
				ShowDebugMessage.Focus();

				DateTime time = DateTime.Now;
				// Minutes, seconds and milliseconds without padding, for example 5:7:42. The hour
				// and date are not included.
				string message = time.Minute.ToString() + ":" + time.Second.ToString() + ":" + time.Millisecond.ToString();
				
				switch (MessageType)
				{
					case MessageType.LOG_WARNING:
						ShowDebugMessage.BackColor = Color.Yellow;
						message += "     ,LOG_WARNING," + DebugLog;
						break;
					case MessageType.LOG_ERROR:
						ShowDebugMessage.BackColor = Color.Red;
						message += "     ,LOG_ERROR," + DebugLog;
						break;
					case MessageType.LOG_NORMAL:
						ShowDebugMessage.BackColor = Color.LightCyan;
						message += "     ,LOG_NORMAL," + DebugLog;
						break;
				}

				if (SaveLogFile != null)
				{
					SaveLogFile.WriteLine(message);
				}
			}
			catch (Exception ex)
			{
				// On the screen only: the log file may be what failed.
				ShowDebugMessage.AppendText(ex.ToString() + Environment.NewLine);
			}
		}

        public delegate string DelegateReadUUTNumber();
        /// <summary>
        /// From another thread it first runs itself on the UI thread through Invoke and discards
        /// that result, then returns the box's text. The other Read methods below follow the same
        /// pattern.
        /// </summary>
        public string ReadUUTNumber()
        {
            if (UUT_Number.InvokeRequired)
            {
                DelegateReadUUTNumber readuutnumber = new DelegateReadUUTNumber(ReadUUTNumber);
                this.Invoke(readuutnumber);
                return UUT_Number.Text;
            }
            else
            {
                return UUT_Number.Text;
            }
        }

        public delegate string DelegateReadIMEINumber();
        public string ReadIMEINumber()
        {
            if (IMEI1.InvokeRequired)
            {
                DelegateReadIMEINumber readimeinumber = new DelegateReadIMEINumber(ReadIMEINumber);
                this.Invoke(readimeinumber);
                return IMEI1.Text;
            }
            else
            {
                return IMEI1.Text;
            }
        }

        public delegate string DelegateReadIMEI2Number();
        public string ReadMultiIMEINumber()
        {
            if (IMEI2.InvokeRequired)
            {
                DelegateReadIMEI2Number readimei2number = new DelegateReadIMEI2Number(ReadMultiIMEINumber);
                this.Invoke(readimei2number);
                return IMEI2.Text;
            }
            else
            {
                return IMEI2.Text;
            }
        }

        public delegate string DelegateReadMEIDNumber();
        public string ReadMEIDNumber()
        {
            if (MEIDNum.InvokeRequired)
            {
                DelegateReadMEIDNumber readmeidnumber = new DelegateReadMEIDNumber(ReadMEIDNumber);
                this.Invoke(readmeidnumber);
                return MEIDNum.Text;
            }
            else
            {
                return MEIDNum.Text;
            }
        }

        public delegate void DelegateShowUUTNumber(string UUTNumber);
        /// <summary>
        /// Trims the value, so it must not be null, and moves focus to the serial box.
        /// </summary>
        public void ShowUUTNumber(string UUTNumber)
        {
            if (UUT_Number.InvokeRequired)
            {
                DelegateShowUUTNumber showuutnumber = new DelegateShowUUTNumber(ShowUUTNumber);
                this.Invoke(showuutnumber, new object[] { UUTNumber });
            }
            else
            {
                UUT_Number.Text = UUTNumber.Trim();
                UUT_Number.Focus();
            }//end else
        }

        public delegate void DelegateShowIMEINumber(string IMEI);
        /// <summary>
        /// Of the IMEI, IMEI2, MEID, Wifi and BT setters, only this one also moves focus to its
        /// box.
        /// </summary>
        public void ShowIMEINumber(string IMEI)
        {
            if (IMEI1.InvokeRequired)
            {
                DelegateShowIMEINumber showimeinumber = new DelegateShowIMEINumber(ShowIMEINumber);
                this.Invoke(showimeinumber, new object[] { IMEI });
            }
            else
            {
                IMEI1.Text = IMEI;
                IMEI1.Focus();
            }//end else
        }

        public delegate void DelegateShowIMEI2Number(string IMEI);
        public void ShowIMEINumber2(string IMEI)
        {
            if (IMEI2.InvokeRequired)
            {
                DelegateShowIMEI2Number showimei2number = new DelegateShowIMEI2Number(ShowIMEINumber2);
                this.Invoke(showimei2number, new object[] { IMEI });
            }
            else
            {
                IMEI2.Text = IMEI;
            }//end else
        }

        public delegate void DelegateShowMEIDNumber(string MEID);
        public void ShowMEIDNumber(string MEID)
        {
            if (MEIDNum.InvokeRequired)
            {
                DelegateShowMEIDNumber showmeidnumber = new DelegateShowMEIDNumber(ShowMEIDNumber);
                this.Invoke(showmeidnumber, new object[] { MEID });
            }
            else
            {
                MEIDNum.Text = MEID;
            }//end else
        }

        public delegate void DelegateShowWifiNumber(string Wifi);
        public void ShowWifiNumber(string Wifi)
        {
            if (Wifiadd.InvokeRequired)
            {
                DelegateShowWifiNumber showwifinumber = new DelegateShowWifiNumber(ShowWifiNumber);
                this.Invoke(showwifinumber, new object[] { Wifi });
            }
            else
            {
                Wifiadd.Text = Wifi;
            }//end else
        }

        public delegate void DelegateShowBTNumber(string BT);
        public void ShowBTNumber(string BT)
        {
            if (BTAdd.InvokeRequired)
            {
                DelegateShowBTNumber showbtnumber = new DelegateShowBTNumber(ShowBTNumber);
                this.Invoke(showbtnumber, new object[] { BT });
            }
            else
            {
                BTAdd.Text = BT;
            }//end else
        }

        public delegate void DelegateShowErrorCode(string ErrorCode);
        /// <summary>
        /// Checks InvokeRequired on TestTime. All controls belong to the form's thread, so any of
        /// them gives the same answer.
        /// </summary>
        public void ShowErrorCode(string ErrorCode)
        {
            if (TestTime.InvokeRequired)
            {
                DelegateShowErrorCode showerrorcode = new DelegateShowErrorCode(ShowErrorCode);
                this.Invoke(showerrorcode, new object[] { ErrorCode });
            }
            else
            {
                toolStripErrorCode.Text = ErrorCode;
            }//end else
        }

        public delegate void DelegateShowPortNumber(string Port);
        /// <summary>
        /// Checks InvokeRequired on UUT_Number but writes PORT; both live on the same thread.
        /// </summary>
        public void ShowPortNumber(string Port)
        {
            if (UUT_Number.InvokeRequired)
            {
                DelegateShowPortNumber showportnumber = new DelegateShowPortNumber(ShowPortNumber);
                this.Invoke(showportnumber, new object[] { Port });
            }
            else
            {
                PORT.Text = Port;
            }
        }

        public delegate string DelegateReadBTNumber();
        public string ReadBTNumber()
        {
            if (BTAdd.InvokeRequired)
            {
                DelegateReadBTNumber readbtnumber = new DelegateReadBTNumber(ReadBTNumber);
                this.Invoke(readbtnumber);
                return BTAdd.Text;
            }
            else
            {
                return BTAdd.Text;
            }
        }

        public delegate string DelegateReadWifiNumber();
        public string ReadWifiNumber()
        {
            if (Wifiadd.InvokeRequired)
            {
                DelegateReadWifiNumber readwifinumber = new DelegateReadWifiNumber(ReadWifiNumber);
                this.Invoke(readwifinumber);
                return Wifiadd.Text;
            }
            else
            {
                return Wifiadd.Text;
            }
        }

        public delegate void DelegateShowTestStatus(string s);

		/// <summary>
		/// Creates this day's report folders, opens this run's log file and, for current tests,
		/// copies the ticked bands from treeView into arrays in Config_Parameter. The log stays in
		/// report\yyyyMMdd\ while the run is in progress; TestComplete moves it into the Pass or
		/// Fail subfolder.
		/// </summary>
		private void SetOutputFile()
		{
			// Uses the current directory, while the database path uses Application.StartupPath.
			// The two differ when the program is started from another folder.
			string ReportPath = System.Environment.CurrentDirectory + "\\report";
			string FilePath = ReportPath + "\\" + System.DateTime.Now.ToString("yyyyMMdd");
			if (!Directory.Exists(FilePath))
			{
				Directory.CreateDirectory(FilePath);
			}

			PassLogFilePath = FilePath + "\\Pass\\";
			if (!Directory.Exists(PassLogFilePath))
			{
				Directory.CreateDirectory(PassLogFilePath);
			}

			FailLogFilePath = FilePath + "\\Fail\\";
			if (!Directory.Exists(FailLogFilePath))
			{
				Directory.CreateDirectory(FailLogFilePath);
			}

			// Named by the second in the form yyyyMMddHHmmss.txt; TestComplete renames it.
			ReportFileName = System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
			LogFileName = FilePath + "\\" + ReportFileName;
			// StreamWriter creates or overwrites the file.
			SaveLogFile = new StreamWriter(LogFileName);
			if (SaveLogFile != null)
			{
				AddStringtoLog("Open test log file Pass", MessageType.LOG_NORMAL);
			}
			else
			{
				AddStringtoLog("Open test log file fail", MessageType.LOG_ERROR);
				return;
			}

            if (Config_Parameter.Current_enable)
            {
                // bands_run is reset to 0 for the new run.
                Config_Parameter.bands_run = 0;
                Config_Parameter.num = new Int32[5];
                // Counts ticked children under each of the first five top-level groups, in tree
                // order: GSM, WCDMA, LTE, CDMA, TDSCDMA. A ticked group node itself is not
                // counted. With the designer's ticks, num becomes {4, 2, 5, 0, 0}.
                for (int i = 0; i < 5; i++)
                    for (int j = 0; j < treeView.Nodes[i].GetNodeCount(false); j++)
                        if (treeView.Nodes[i].Nodes[j].Checked)
                            Config_Parameter.num[i]++;
                // With nothing ticked, only an error is logged. The arrays keep what they held
                // before, and the run still starts.
                if (Config_Parameter.num[0] == 0 && Config_Parameter.num[1] == 0 && Config_Parameter.num[2] == 0 && Config_Parameter.num[3] == 0 && Config_Parameter.num[4] == 0)
                    AddStringtoLog("Please choose the band", MessageType.LOG_ERROR);
                else
                {
                    Config_Parameter.gsm_band = new string[Config_Parameter.num[0]];
                    Config_Parameter.gsm_chan = new int[Config_Parameter.num[0]];
                    Config_Parameter.gsm_spc = new string[Config_Parameter.num[0]];
                    Config_Parameter.wcdma_band = new string[Config_Parameter.num[1]];
                    Config_Parameter.wcdma_chan = new int[Config_Parameter.num[1]];
                    Config_Parameter.wcdma_spc = new string[Config_Parameter.num[1]];
                    Config_Parameter.lte_band = new string[Config_Parameter.num[2]];
                    Config_Parameter.lte_chan = new int[Config_Parameter.num[2]];
                    Config_Parameter.lte_spc = new string[Config_Parameter.num[2]];
                    Config_Parameter.cdma_band = new string[Config_Parameter.num[3]];
                    Config_Parameter.cdma_chan = new int[Config_Parameter.num[3]];
                    Config_Parameter.cdma_spc = new string[Config_Parameter.num[3]];
                    Config_Parameter.tdscdma_band = new string[Config_Parameter.num[4]];
                    Config_Parameter.tdscdma_chan = new int[Config_Parameter.num[4]];
                    Config_Parameter.tdscdma_spc = new string[Config_Parameter.num[4]];
                    // k counts filled slots and n walks the children; an unticked child undoes the
                    // loop's k++ with k--, so only ticked children are stored. Example with the
                    // default WCDMA ticks, BC1 at n=0 and BC8 at n=3: wcdma_band becomes {BC1,
                    // BC8}, wcdma_chan {9750, 2788} and wcdma_spc {320, 320}.
                    int n = 0, k;
                    for (k = 0; k < Config_Parameter.num[0]; k++)
                    {
                        if (treeView.Nodes[0].Nodes[n].Checked)
                        {
                            // Node text must stay as band,channel,valuemA. The tree allows label
                            // editing, and text without three comma-separated parts or with a
                            // non-numeric channel throws here.
                            string[] mband = treeView.Nodes[0].Nodes[n].Text.Split(',');
                            Config_Parameter.gsm_band[k] = mband[0];
                            Config_Parameter.gsm_chan[k] = Convert.ToInt32(mband[1]);
                            Config_Parameter.gsm_spc[k] = mband[2].Replace("mA", "");
                        }
                        else
                            k--;
                        n++;
                    }
                    n = 0;
                    // Same walk for the WCDMA group.
                    for (k = 0; k < Config_Parameter.num[1]; k++)
                    {
                        if (treeView.Nodes[1].Nodes[n].Checked)
                        {
                            string[] mband = treeView.Nodes[1].Nodes[n].Text.Split(',');
                            Config_Parameter.wcdma_band[k] = mband[0];
                            Config_Parameter.wcdma_chan[k] = Convert.ToInt32(mband[1]);
                            Config_Parameter.wcdma_spc[k] = mband[2].Replace("mA", "");
                        }
                        else k--;
                        n++;
                    }
                    n = 0;
                    // Same walk for the LTE group.
                    for (k = 0; k < Config_Parameter.num[2]; k++)
                    {
                        if (treeView.Nodes[2].Nodes[n].Checked)
                        {
                            string[] mband = treeView.Nodes[2].Nodes[n].Text.Split(',');
                            Config_Parameter.lte_band[k] = mband[0];
                            Config_Parameter.lte_chan[k] = Convert.ToInt32(mband[1]);
                            Config_Parameter.lte_spc[k] = mband[2].Replace("mA", "");
                        }
                        else k--;
                        n++;
                    }
                    n = 0;
                    // Same walk for the CDMA group.
                    for (k = 0; k < Config_Parameter.num[3]; k++)
                    {
                        if (treeView.Nodes[3].Nodes[n].Checked)
                        {
                            string[] mband = treeView.Nodes[3].Nodes[n].Text.Split(',');
                            Config_Parameter.cdma_band[k] = mband[0];
                            Config_Parameter.cdma_chan[k] = Convert.ToInt32(mband[1]);
                            Config_Parameter.cdma_spc[k] = mband[2].Replace("mA", "");
                        }
                        else k--;
                        n++;
                    }
                    n = 0;
                    // Same walk for the TDSCDMA group.
                    for (k = 0; k < Config_Parameter.num[4]; k++)
                    {
                        if (treeView.Nodes[4].Nodes[n].Checked)
                        {
                            string[] mband = treeView.Nodes[4].Nodes[n].Text.Split(',');
                            Config_Parameter.tdscdma_band[k] = mband[0];
                            Config_Parameter.tdscdma_chan[k] = Convert.ToInt32(mband[1]);
                            Config_Parameter.tdscdma_spc[k] = mband[2].Replace("mA", "");
                        }
                        else k--;
                        n++;
                    }
                }
            }
		}

		/// <summary>
		/// These three stages forward to the tester chosen in WorkerThreadFunction, which must not
		/// be null.
		/// </summary>
		private bool Initial()
		{
			return m_Work.Initial();
		}

		private bool Test_function()
        {
            return m_Work.Work_All();
		}

		private bool CloseAll()
		{
			return m_Work.Close();
        }

        public delegate void DelegateTestComplete(string s);
        /// <summary>
        /// Finishes a run on the UI thread while the worker waits in Invoke. It reports to the MES,
        /// writes the NV station flags, files the log as Pass or Fail, updates the counters and
        /// clears the form for the next device. The parameter hides the field of the same name. A
        /// MES failure below changes only this local copy, which then decides every later step.
        /// </summary>
        public void TestComplete(string TotalTestResult)
        {
            if (TestTime.InvokeRequired)
            {
                DelegateTestComplete testcompelete = new DelegateTestComplete(TestComplete);
                this.Invoke(testcompelete, new object[] { TotalTestResult });
            }
            else
            {
                if (Config_Parameter.Database_enable)
				{
					// A new connection is made for each run. A failed connect is only logged, and
					// the write below is still attempted.
					m_DB = new DataBaseHelper.DbHerlpClass();
					if (!m_DB.ConnectToSql(Config_Parameter.m_strSever, Config_Parameter.m_strUser, Config_Parameter.m_strPassword, Config_Parameter.m_strDatabase))
					{
						AddStringtoLog("Mes system error, please check network", MessageType.LOG_ERROR);
					}
				 
					// By use below: aCFTResult serves the cellular and Coupling stations,
					// aFTResult the Current station and wifiresult the GPS station. Each starts
					// cleared.
					DataBaseHelper.CFTRESULT_STRUCT aCFTResult = new DataBaseHelper.CFTRESULT_STRUCT();
					aCFTResult.Clear();
					DataBaseHelper.CURRENTINFO_STRUCT aFTResult = new DataBaseHelper.CURRENTINFO_STRUCT();
					aFTResult.Clear();
					DataBaseHelper.WBGFRESULT_STRUCT wifiresult = new DataBaseHelper.WBGFRESULT_STRUCT();
					wifiresult.Clear();

					// Selects which result fields of aCFTResult get the result, by index: 0 GSM, 1
					// TD, 2 WCDMA, 3 LTE, 4 the ltefdd field.
					bool[] Stationflag = null;
					// Stays false for station names not handled below, which turns the run into a
					// FAIL.
					bool needWriteSQL = false;

					// Error codes are set only on failure. Current and GPS fill their own
					// structures and leave Stationflag null, so the flag loop is skipped.
					switch (Config_Parameter.Station_name)
					{
                        case "GSM":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("120000", aCFTResult.szErrorCode);
							Stationflag = new bool[5] { true, false, false, false, false };
							break;
                        case "LTE":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("120000", aCFTResult.szErrorCode);
							Stationflag = new bool[5] { false, false, false, true, false };
							break;
                        case "TD":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("120000", aCFTResult.szErrorCode);
							Stationflag = new bool[5] { false, true, false, false, false };
							break;
                        case "WCDMA":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("120000", aCFTResult.szErrorCode);
							Stationflag = new bool[5] { false, false, true, false, false };
							break;
						case "Coupling":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("2100011", aCFTResult.szErrorCode);
							// Coupling sets both the GSM and the WCDMA fields.
							Stationflag = new bool[5] { true, false, true, false, false };
							break;
						case "Current":
							if (TotalTestResult == "FAIL")
							{
								MyConvertion.CopyStringToArray("210012", aFTResult.szErrorCode);
								MyConvertion.CopyStringToArray("Check Charger current fail", aFTResult.szErrMessage);
								MyConvertion.CopyStringToArray("fail", aFTResult.szFlag);
							}
							else
							{
								MyConvertion.CopyStringToArray("pass", aFTResult.szFlag);
							}
							break;
                        case "GPS":
							if (TotalTestResult == "FAIL")
								MyConvertion.CopyStringToArray("fail", wifiresult.gpspassfail);
							else
								MyConvertion.CopyStringToArray("pass", wifiresult.gpspassfail);
							MyConvertion.CopyStringToArray(DateTime.Now.ToString(), wifiresult.fgpstesttime);
							break;
						default:
							break;
					}
					// Writes the result in lower case, pass or fail, into each selected field.
					if (Stationflag != null)
					{
						for (int i = 0; i < 5; i++)//set flag
						{
							switch (i)
							{
								case 0://GSM
									if (Stationflag[i])
										MyConvertion.CopyStringToArray(TotalTestResult.ToLower(), aCFTResult.gsmpassfail);
									break;
								case 1://td
									if (Stationflag[i])
										MyConvertion.CopyStringToArray(TotalTestResult.ToLower(), aCFTResult.tdpassfail);
									break;
								case 2://wcdma
									if (Stationflag[i])
										MyConvertion.CopyStringToArray(TotalTestResult.ToLower(), aCFTResult.wcdmapassfail);
									break;
								case 3://lte
									if (Stationflag[i])
										MyConvertion.CopyStringToArray(TotalTestResult.ToLower(), aCFTResult.ltepassfail);
									break;
								case 4://fdd
									if (Stationflag[i])
										MyConvertion.CopyStringToArray(TotalTestResult.ToLower(), aCFTResult.ltefddpassfail);
									break;

							}//end switch
						}//enf for
					}
					switch (Config_Parameter.Station_name)
					{
                        case "GSM":
                        case "LTE":
                        case "TD":
						case "WCDMA":
							//保存到mes				
							needWriteSQL = m_DB.WriteCftStruct(UUT_Number.Text, aCFTResult, linenumber);					
							break;
						case "Coupling":
							// Combines the MES counts for the window from Starttime to now with
							// this session's passes. Those passes do not yet include the current
							// run, because TotalPassedCount is increased further down. Example: 8
							// local passes with pass=12 and fail=10 show failed 2, total 10 and
							// 80.00%. A zero total leaves the percentage unchanged.
							needWriteSQL = m_DB.WriteCftStruct_coupling(UUT_Number.Text, aCFTResult, linenumber);
							string Endtime = System.DateTime.Now.ToString();
							long pass = 0, fail = 0;
							m_DB.GetWirelessStatic(host, linenumber, Config_Parameter.Station_ordername, Starttime, Endtime, Stationflag, ref pass, ref fail);
							MESPassedCount.Text = TotalPassedCount.ToString();
							MESFailedCount.Text = (pass - fail).ToString();
							MESTotalCount.Text = ((pass - fail) + TotalPassedCount).ToString();
							if (pass - fail + TotalPassedCount != 0)
								MESTestFPY.Text = ((TotalPassedCount * 100.0) / (pass - fail + TotalPassedCount)).ToString("f2") + "%";
							break;
						case "GPS":
							needWriteSQL = m_DB.WriteCftStruct_GPS(UUT_Number.Text, wifiresult);
							break;
						case "Current":
							needWriteSQL = m_DB.WriteCftStruct_Current(UUT_Number.Text, TotalTestResult.ToLower(), aFTResult, linenumber);
							break;
					}

					// A failed MES write makes the run FAIL from here on: NV flags, report folder
					// and counters all see FAIL.
					if (!needWriteSQL)
					{
						AddStringtoLog("MES result update fail", MessageType.LOG_ERROR);
                        ShowErrorCode("MES-End");
						TotalTestResult = "FAIL";
					}
					else
						AddStringtoLog("MES result update pass", MessageType.LOG_NORMAL);
				}
				//断开csdk
				if (m_DB != null)
				{
					// The connection is released after every run, so m_DB is null between runs.
					if (m_DB.isConnected)
						m_DB.ReleaseConnect();
					m_DB = null;
				}
                //写gsmcal标示，测试完毕后更改为pass or fail
                string[] splitstr = Config_Parameter.Flag_Write.Split(',');			//获取需要写状态的工位TESTMODE，存放在数组中
				// Flag_Write is split on commas with no trimming, so entries must match exactly
				// and by case. "GSM,LTE" selects both, but "GSM, LTE" selects only GSM here.
				// Entries not matched here are ignored, or may match the second loop instead.
				for (int i = 0; i < splitstr.Length; i++)
				{
                    int iflag = 0;
					switch (splitstr[i])
					{
						case "GSM":
							{
								// Byte index inside item 2499 that this entry rewrites.
								iflag = 2;						
							}
							break;
						case "LTE":
							{
								iflag = 6;
							}
							break;
						default:
							break;
					}//switch
                    // Skipped when no tester object exists, for example after the 8820 or 8960
                    // cases.
                    if (iflag != 0 && m_Work != null)
                    {
                        ushort ERROR = 0;

                        byte[] NV2499 = new byte[QMSLWrapper.DIAG_NV_ITEM_DATA_SIZE];
                        // The block is read before it is changed so that only the byte at iflag is
                        // rewritten and the other bytes are written back as they were read. If the
                        // read fails, nothing is written, so the other stations' flags stay; only an
                        // item never written yet is written from the zeroed buffer.
                        m_Work.m_qmsl.ReadNV(2499, ref NV2499[0], NV2499.Length, ref ERROR);
                        if (ERROR != 0)
                        {
                            AddStringtoLog("Read NV2499 Fail! !", MessageType.LOG_WARNING);
                            ShowErrorCode("NV-Read");
                            if (ERROR != (ushort)QMSLWrapper.nv_stat_enum_type.NV_NOTACTIVE_S)
                                continue;
                        }
                        else
                            AddStringtoLog("Read NV2499 pass! ! station", MessageType.LOG_NORMAL);
                        if (TotalTestResult == "FAIL")
                            NV2499[iflag] = 70;
                        else
                            NV2499[iflag] = 80;
                        m_Work.m_qmsl.WriteNV(2499, ref NV2499[0], NV2499.Length, ref ERROR);
                        if (ERROR != 0)
                        {
                            AddStringtoLog("write NV2499 Fail! !station = " + splitstr[i], MessageType.LOG_WARNING);
                            ShowErrorCode("NV-Write");
                        }
                        else
                            AddStringtoLog("write NV2499 pass! !station = " + splitstr[i], MessageType.LOG_NORMAL);
                        // Sync_EFS follows every write attempt, including a failed one.
                        m_Work.Sync_EFS();
					}//end if
				}// end for			

				// Second flag list, for item 6853. It writes two bytes per entry, at iflag and
				// iflag+1, with the same read-before-write rule as item 2499.
				for (int i = 0; i < splitstr.Length; i++)
				{
                    int iflag = 0;
					switch (splitstr[i])
					{
						case "GSMCAL":
							{
								iflag = 8;
							}
							break;
						case "WCDMACAL":
							{
								iflag = 16;
							}
							break;
						case "LTETDDCAL":
							{
								iflag = 24;
							}
							break;
						case "LTEFDDCAL":
							{
								iflag = 28;
							}
							break;
						case "GSMTEST":
							{
								iflag = 10;
							}
							break;
						case "WCDMATEST":
							{
								iflag = 18;
							}
							break;
						case "LTETDDTEST":
							{
								iflag = 26;
							}
							break;
						case "LTEFDDTEST":
							{
								iflag = 30;
							}
							break;
						default:
							break;
					}//switch
                    if (iflag != 0 && m_Work != null)
                    {
                        ushort ERROR = 0;
                        byte[] NV6853 = new byte[QMSLWrapper.DIAG_NV_ITEM_DATA_SIZE];
                        m_Work.m_qmsl.ReadNV(6853, ref NV6853[0], NV6853.Length, ref ERROR);
                        if (ERROR != 0)
                        {
                            AddStringtoLog("Read NV6853 Fail! !", MessageType.LOG_WARNING);
                            ShowErrorCode("NV-Read");
                            if (ERROR != (ushort)QMSLWrapper.nv_stat_enum_type.NV_NOTACTIVE_S)
                                continue;
                        }
                        else
                            AddStringtoLog("Read NV6853 pass! ! station", MessageType.LOG_NORMAL);

                        // PASS writes a fixed two-byte value; any other result clears both bytes
                        // to 0.
                        if (TotalTestResult == "PASS")
                        {
                            NV6853[iflag] = 232;
                            NV6853[iflag+1] = 3;
                        }
                        else
                        {
                            NV6853[iflag] = 0;
                            NV6853[iflag+1] = 0;
                        }
                        m_Work.m_qmsl.WriteNV(6853, ref NV6853[0], NV6853.Length, ref ERROR);
                        if (ERROR != 0)
                        {
                            AddStringtoLog("write NV6853 Fail! !station = " + splitstr[i], MessageType.LOG_WARNING);
                            ShowErrorCode("NV-Write");
                        }
                        else
                            AddStringtoLog("write NV6853 pass! !station = " + splitstr[i], MessageType.LOG_NORMAL);
                        m_Work.Sync_EFS();
                    }//end if
				}// end for			

				// The writer must be closed before the file can be copied or moved. Closing it
				// also stops AddStringtoLog from writing to it.
				if (SaveLogFile != null)
				{
					SaveLogFile.Close();
					SaveLogFile = null;
				}

                DateTime CurrentTime = DateTime.Now;

                // The final name is each enabled identifier from the tester followed by an
                // underscore, then the time stamp. With PSN and IMEI enabled it reads
                // <psn>_<imei>_yyyyMMddHHmmss.txt. A missing tester leaves an empty part, so the
                // name starts with an underscore.
                ReportFileName = "";
                if (Config_Parameter.Phone_PSNRead_enable)
                    ReportFileName += (m_Work != null ? m_Work.PSNNumber : "") + "_";

                if (Config_Parameter.Phone_IMEIRead_enable)
                    ReportFileName += (m_Work != null ? m_Work.IMEINumber : "") + "_";

                if (Config_Parameter.Phone_MEIDRead_enable)
                    ReportFileName += (m_Work != null ? m_Work.MEIDNumber : "") + "_";

                ReportFileName += CurrentTime.ToString("yyyyMMddHHmmss") + ".txt";

                if (TotalTestResult == "PASS")
                {
                    // The remote copy is made before the local move, because the move removes the
                    // source file.
                    if (Config_Parameter.Enable_Remote_Save)
                    {
                        if (!Directory.Exists(Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Pass"))
                        {
                            Directory.CreateDirectory(Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Pass");
                        }

                        File.Copy(LogFileName, Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Pass\\" + ReportFileName);
                    }

                    File.Move(LogFileName, PassLogFilePath + "\\" + ReportFileName);

                    TotalPassedCount++;
                }
                else
                {
                    if (Config_Parameter.Enable_Remote_Save)
                    {
                        if (!Directory.Exists(Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Fail"))
                        {
                            Directory.CreateDirectory(Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Fail");
                        }

                        File.Copy(LogFileName, Config_Parameter.Save_Path + "\\" + CurrentTime.ToString("yyyyMMdd") + "\\Fail\\" + ReportFileName);
                    }

                    File.Move(LogFileName, FailLogFilePath + "\\" + ReportFileName);

                    TotalFailedCount++;
                }

                if (TotalTestResult == "PASS")
                {
                    TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.Pass;
                }
                else
                {
                    TestStatus.Image = global::Factory_tool_ralsaria.Properties.Resources.fail;
                }

                // The module is closed only when a port was opened. In loop mode the device is
                // also rebooted through adb before the tester is dropped.
                if (m_Work != null && m_Work.port != 0)
                {
                    m_Work.CloseModule();
                    if (Config_Parameter.LoopTest_Enable)
                    {
                        m_Work.AdbControl.Send_CMD("reboot", "", "fail");
                        AddStringtoLog("Reboot in the end", MessageType.LOG_NORMAL);
                    }
                    m_Work.port = 0;
                    m_Work = null;
                }

                // In auto mode Start stays disabled, because the next run starts from device
                // detection.
                if (!Config_Parameter.Auto_Enable)
                    Start.Enabled = true;

                // The total is at least 1 here, so it never divides by zero. Example: 3 passes and
                // 1 failure give 75.00%.
                TotalTestCount = TotalPassedCount + TotalFailedCount;
                TotalFPY = (TotalPassedCount * 100.0) / TotalTestCount;
                TestFPY.Text = TotalFPY.ToString("f2") + "%";
                TotalCount.Text = TotalTestCount.ToString();
                PassedCount.Text = TotalPassedCount.ToString();
                FailedCount.Text = TotalFailedCount.ToString();

                // Clears the identifier boxes for the next device. ShowUUTNumber also moves focus
                // back to the serial box.
                ShowBTNumber("");
                ShowWifiNumber("");
                ShowIMEINumber("");
                ShowIMEINumber2("");
                ShowUUTNumber("");

                // Stops the clock; TestTime keeps showing this run's last value.
                RunTestTime.Stop();

                // The next loop run starts 70 seconds later; the wait runs off the UI thread, so the
                // form keeps responding.
                if (Config_Parameter.LoopTest_Enable)
                {
                    new Thread(() => { Thread.Sleep(70000); this.Invoke(new DelegateStart(StartRoutine)); }).Start();
                }
                // Starts a fresh detection thread, which first waits for the diag device to
                // disappear.
                if (Config_Parameter.Auto_Enable)
                {
                    Thread suspendthread = new Thread(threadForAutoStart);
                    suspendthread.Start();
                }
            }
        }


        /// <summary>
        /// Repeats the cleanup for anything still set: closes the module and the log file, and
        /// aborts the worker.
        /// </summary>
        private void Factory_Tool_Ralsaria_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_Work != null)
				if (m_Work.port != 0)
				{
					m_Work.CloseModule();
					m_Work.port = 0;
				}
			if (SaveLogFile != null)
			{
				SaveLogFile.Close();
				SaveLogFile = null;
			}
			if (m_WorkerThread != null)
			{
				m_WorkerThread.Abort();
			}
		}

        /// <summary>
        /// Releases the module, the log file and the MES connection and aborts the worker. Then it
        /// ends the process through taskkill on its own executable name. taskkill /im /f ends every
        /// process with that image name.
        /// </summary>
        private void Factory_Tool_Ralsaria_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Work != null)
            {
                if (m_Work.port != 0)
                {
                    m_Work.CloseModule();
                    m_Work.port = 0;
                }
                m_Work = null;
            }
            if (SaveLogFile != null)
            {
                SaveLogFile.Close();
                SaveLogFile = null;
            }
            if (m_DB != null)
            {
                if (m_DB.isConnected)
                    m_DB.ReleaseConnect();
                m_DB = null;
            }
            if (m_WorkerThread != null)
            {
                m_WorkerThread.Abort();
                m_WorkerThread = null;
            }
            // Example: a path ending in \App.exe gives App.exe as the image name.
            String path = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            string[] fileInfoArray = path.Split('\\');
            RunCmd("taskkill /im " + fileInfoArray[fileInfoArray.Length - 1] + " /f ");
        }

        /// <summary>
        /// Runs the command through cmd /c without a window and returns its standard output.
        /// ReadToEnd blocks until the command closes its output. Standard error is redirected but
        /// not read.
        /// </summary>
        public static String RunCmd(String command)
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.Arguments = "/c " + command;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.CreateNoWindow = true;
            p.Start();
            return p.StandardOutput.ReadToEnd();
        }

        private void OrderName_TextChanged(object sender, System.EventArgs e)
        {
            // Any text other than the prompt counts as a choice, including text typed in by hand.
            // Each keystroke fires this and reloads from the server, connecting again when the
            // last one released the connection; it is released at the end. Without the MES
            // (m_DB null) only the choice is kept.
            if (OrderName.Text != "Choose ordername first")
            {
                // Start is enabled as soon as the text changes, before any server call.
                Start.Enabled = true;
                Config_Parameter.Station_ordername = OrderName.Text;
                if (m_DB == null)
                    return;
                if (!m_DB.isConnected)
                    m_DB.ConnectToSql(Config_Parameter.m_strSever, Config_Parameter.m_strUser, Config_Parameter.m_strPassword, Config_Parameter.m_strDatabase);
                // Same station grouping as in the constructor. Each branch fills linenumber, host
                // and SWVersion.
                switch (Config_Parameter.Station_name)
                {
                    case "GSM":
                    case "LTE":
                    case "TD":
                    case "WCDMA":
                        linenumber = m_DB.GetLineNumber();
                        host = m_DB.GetHostName();
                        m_DB.GetOrederItemsFromServer(Config_Parameter.Station_ordername, ref SWVersion);
                        break;
                    case "GPS":
                    case "Coupling":
                    case "Current":
                        host = m_DB.GetHostName(); 
                        linenumber = m_DB.GetLineNumber();
                        m_DB.GetFpOrederItemsFromServer(Config_Parameter.Station_ordername, ref SWVersion);
                        break;
                }
                AddStringtoLog("Get host in database, host = " + host, MessageType.LOG_NORMAL);
                AddStringtoLog("Get line in database, line = " + linenumber, MessageType.LOG_NORMAL);
                AddStringtoLog("SW version = " + SWVersion, MessageType.LOG_NORMAL);
                if (m_DB.isConnected)
                    m_DB.ReleaseConnect();
            }
            else
            {
                // Typing or choosing the prompt text only logs an error; Start keeps its current
                // state.
                AddStringtoLog(" error order", MessageType.LOG_ERROR);
                return;
            }
        }

        /// <summary>
        /// Shared by the serial, IMEI, IMEI2, MEID, BT and Wifi boxes. Enter, character 13, becomes
        /// a Tab, so focus moves by TabIndex: serial 0, IMEI2 1, BT 2, Wifi 3, Start 4. Enter in
        /// the Wifi box therefore lands on Start.
        /// </summary>
        private void UUT_Number_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{tab}");
            }
        }


		/// <summary>
		/// Timer tick: shows whole seconds since StartTest. Duration makes the span positive.
		/// Convert.ToInt16 rounds TotalSeconds to the nearest integer, so 65.4 shows 65 and 65.6
		/// shows 66.
		/// </summary>
		private void UpdateTestTime(object sender, System.EventArgs e)
		{
			EndTest = new TimeSpan(DateTime.Now.Ticks);     //获得当前时间  
			TimeSpan ts1 = EndTest.Subtract(StartTest).Duration();
			string timespan = ts1.Seconds.ToString();
			TestTime.Text = Convert.ToInt16(ts1.TotalSeconds).ToString();
			TestTime.Update();
		}
    }
  
}
