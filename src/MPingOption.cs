/*
 * A dialog that collects ping settings and a list of target hosts. Hosts can be typed, read line
 * by line from a file, pulled out of any text by a dotted-quad pattern, or generated from a start
 * and end address. Each import adds to the de-duplicated _ipList, writes the whole list into the
 * multi-line box, and then empties the list, so the box holds the working set. When the dialog
 * closes with OK, ShowDialog rebuilds _ipList from the box's lines. The properties then give the
 * caller the chosen values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
namespace BrimeDex
{
    public class MPingOption : CCWin.CCSkinMain
    {
        private CCWin.SkinControl.SkinButton btnOK;
        private CCWin.SkinControl.SkinButton btnCancel;
        /// <summary>
        /// Import buffer and, after OK, the result list; every add goes through a Contains check,
        /// so entries stay unique.
        /// </summary>
        private List<string> _ipList = new List<string>();
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxMpingIPEnd;
        private System.Windows.Forms.TextBox tbxMpingIPStart;
        private System.Windows.Forms.Button btnSimpleImport;
        private System.Windows.Forms.Button btnMpingRangeImport;
        private System.Windows.Forms.Button btnSmartImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.NumericUpDown nudTimeout;
        private System.Windows.Forms.NumericUpDown nudTTL;
        private System.Windows.Forms.TextBox tbxIP;
        private System.Windows.Forms.Button tbnHelp1;
        private System.Windows.Forms.Button tbnHelp2;
        private System.Windows.Forms.Button tbnHelp3;
        private System.Windows.Forms.CheckBox cbPingFragment;

         /// <summary>
         /// Working state shared by GetIpRange, ParseIp and NextIp: ParseIp loads the four octets,
         /// NextIp advances them, and GetIpRange rebuilds currentIp from them.
         /// </summary>
         private int ip1 = 0;
         private int ip2 = 0;
         private int ip3 = 0;
         private int ip4 = 0;
         private string currentIp;
         private string[] ipParts = new string[5];

        public MPingOption()
        {
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components = null;

        #region "属性"
        public int Interval
        {
            get { return (int)nudInterval.Value; }
        }

        public int Timeout
        {
            get { return (int)nudTimeout.Value; }
        }

        public int TTL
        {
            get { return (int)nudTTL.Value; }
        }

        public int PackSize
        {
            get { return (int)nudSize.Value; }
        }

        /// <summary>
        /// The box starts checked, so by default fragmentation is allowed and this returns false.
        /// </summary>
        public bool DontFragment
        {
            get { return !cbPingFragment.Checked; }
        }

        public List<string> IpList
        {
            get { return _ipList; }
        }
        #endregion

        /// <summary>
        /// Only an OK result fills _ipList: each line of the box is trimmed, and blank lines and
        /// repeats are skipped. Any other result leaves the list as it was.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, MPingForm host)
        {
            DialogResult dlgResult = base.ShowDialog(owner);
            if (dlgResult == DialogResult.OK)
            {
                try
                {
                    if (tbxIP.Text.Trim() != "")
                    {
                        string[] aryIP = tbxIP.Lines;
                        foreach (string ip in aryIP)
                        {
                            string tmpip = ip.Trim();
                            if (tmpip != "" && !_ipList.Contains(tmpip))
                                _ipList.Add(tmpip);
                        }
                    }
                }
                catch {}
            }
            return dlgResult;
        }

        public void listAdd(String ip)
        {
            if (!_ipList.Contains(ip))
                _ipList.Add(ip);
        }

        /// <summary>
        /// The title count is read before the list is cleared, so it shows how many entries were
        /// just written; the box then becomes the only copy.
        /// </summary>
        public  void tbxAdd(List<string> list)
        {
            tbxIP.Clear();
            foreach (string s in list)
            {
                tbxIP.AppendText(s + "\r\n");
            }
            this.Text = "选项     目前共导入" + IpList.Count + "个IP";
            _ipList.Clear();
        }

        private void  btnSimpleImport_Click(object sender, System.EventArgs e)
        {

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                using (StreamReader sr = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.Default))
                {
                    String line = "";
                    // Reading stops at end of file or at the first blank or whitespace-only line,
                    // so lines after a gap are not imported.
                    while ((line = sr.ReadLine()) != null && line.Trim() != "")
                    {
                        line = line.Trim();
                        this.listAdd(line);
                    }
                }
                this.tbxAdd(_ipList);
             }
        }

        private void btnSmartImport_Click(object sender, System.EventArgs e)
        {

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string txt = File.ReadAllText(openFileDialog1.FileName, System.Text.Encoding.Default);
                // The last octet must be 1 to 255, so an address ending in .0 is never matched
                // whole; entries ending in .255 are then dropped as well.
                Regex exp = new Regex(@"(?:(?:2[0-4][0-9]\.)|(?:25[0-5]\.)|(?:1[0-9][0-9]\.)|(?:[1-9][0-9]\.)|(?:[0-9]\.)){3}(?:(?:25[0-5])|(?:2[0-4][0-9])|(?:1[0-9][0-9])|(?:[1-9][0-9])|(?:[1-9]))");
                foreach (Match m in exp.Matches(txt))
                {
                    if (m.Value.Split('.')[3]!="255")
                    {
                        this.listAdd(m.Value);
                    }
                }
                _ipList.Sort();
                this.tbxAdd(_ipList);
            }
        }


        private void btnMpingRangeImport_Click(object sender, System.EventArgs e)
        {
            SubnetCalculator check = new SubnetCalculator();
            if (tbxMpingIPStart.Text == "" ||
                tbxMpingIPEnd.Text == "" ||
                !check.IsValidIpAddress(tbxMpingIPStart.Text) ||
                !check.IsValidIpAddress(tbxMpingIPEnd.Text))
            {
                MessageBox.Show(this, "输入参数有误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<string> range_IPs = GetIpRange(tbxMpingIPStart.Text, tbxMpingIPEnd.Text);
            foreach (string tmp in range_IPs)
            {
                this.listAdd(tmp);
            }
            // If nothing was generated, for example when the start is above the end, the box is
            // left as it was.
            if (_ipList.Count == 0)
                return;
            this.tbxAdd(_ipList);
        }

         public List<string> GetIpRange(string startIp, string endIp)
        {
            List<string> addslist = new List<string>();
            try
            {
                if (IpToNumber(startIp) > IpToNumber(endIp))
                {
                    System.Windows.Forms.MessageBox.Show("起始ip超过结束ip！", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return addslist;
                }
                else
                {
                    currentIp = startIp;
                    addslist.Add(currentIp);
                    while (true)
                    {
                        // The stop test compares text, so it matches only when the generated
                        // dotted string equals endIp exactly.
                        if (currentIp.Equals(endIp))
                            break;
                        // The octets are reparsed from currentIp each pass, so NextIp always
                        // starts from the last address added.
                        ParseIp(currentIp);
                        NextIp();
                        currentIp = ip1.ToString() + "." + ip2.ToString() + "." + ip3.ToString() + "." + ip4.ToString();
                        addslist.Add(currentIp);
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("输入参数有误！", "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                addslist.Clear();
                return addslist;
            }
            return addslist;
        }

        public ulong IpToNumber(string IPAddr)      //将IP地址转化为ulong
        {
            byte[] b = System.Net.IPAddress.Parse(IPAddr).GetAddressBytes();
            return (uint)((b[0] << 24) + (b[1] << 16) + (b[2] << 8) + b[3]);
        }
        private void tbnHelp1_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(this, "从文件导入IP和域名，一行一个", "帮助：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void tbnHelp2_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(this, "从配置文件导入，自动识别有效IP，并去重复", "帮助：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void tbnHelp3_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(this, "输入起始IP和结束IP,自动计算所包含IP", "帮助：", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }
        public void NextIp()
        {
            if (++ip4 > 255)
            {
                ip3++;
                ip4 = 0;
            }
            if (ip3 > 255)
            {
                ip2++;
                ip3 = 0;
            }
            if (ip2 > 255)
            {
                ip1++;
                ip2 = 0;
            }
            if (ip1 > 255)
                ip1 = 0;
        }
        /// <summary>
        /// Must run before NextIp, which works only on the fields set here. Input with fewer than
        /// four parts or a non-numeric part throws, and GetIpRange catches that.
        /// </summary>
        public void ParseIp(string ip)
        {
            ipParts = ip.Split('.');
            ip1 = Convert.ToInt16(ipParts[0].Trim());
            ip2 = Convert.ToInt16(ipParts[1].Trim());
            ip3 = Convert.ToInt16(ipParts[2].Trim());
            ip4 = Convert.ToInt16(ipParts[3].Trim());
        }

        private void Control_A(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Handles Ctrl+A only when Control is the sole modifier, so that the multi-line box
            // selects all of its text.
            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.A)
            {
                ((System.Windows.Forms.TextBox)sender).SelectAll();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry DialogResult values, so clicking them closes the dialog and sets
        /// what base.ShowDialog returns. The defaults are an interval of 10000, a size of 32, a
        /// timeout of 4000 within 1–10000, and a TTL of 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MPingOption));
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxMpingIPEnd = new System.Windows.Forms.TextBox();
            this.tbxMpingIPStart = new System.Windows.Forms.TextBox();
            this.btnSimpleImport = new System.Windows.Forms.Button();
            this.btnMpingRangeImport = new System.Windows.Forms.Button();
            this.btnSmartImport = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.nudTimeout = new System.Windows.Forms.NumericUpDown();
            this.nudTTL = new System.Windows.Forms.NumericUpDown();
            this.tbxIP = new System.Windows.Forms.TextBox();
            this.tbnHelp1 = new System.Windows.Forms.Button();
            this.tbnHelp2 = new System.Windows.Forms.Button();
            this.tbnHelp3 = new System.Windows.Forms.Button();
            this.cbPingFragment = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTTL)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DownBack = null;
            this.btnOK.Location = new System.Drawing.Point(184, 490);
            this.btnOK.MouseBack = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = null;
            this.btnOK.Size = new System.Drawing.Size(89, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DownBack = null;
            this.btnCancel.Location = new System.Drawing.Point(327, 490);
            this.btnCancel.MouseBack = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Size = new System.Drawing.Size(89, 26);
            this.btnCancel.TabIndex = 90;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(227, 452);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 98;
            this.label13.Text = "—";
            // 
            // tbxMpingIPEnd
            // 
            this.tbxMpingIPEnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tbxMpingIPEnd.Location = new System.Drawing.Point(248, 447);
            this.tbxMpingIPEnd.Name = "tbxMpingIPEnd";
            this.tbxMpingIPEnd.Size = new System.Drawing.Size(120, 21);
            this.tbxMpingIPEnd.TabIndex = 96;
            // 
            // tbxMpingIPStart
            // 
            this.tbxMpingIPStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tbxMpingIPStart.Location = new System.Drawing.Point(102, 447);
            this.tbxMpingIPStart.Name = "tbxMpingIPStart";
            this.tbxMpingIPStart.Size = new System.Drawing.Size(120, 21);
            this.tbxMpingIPStart.TabIndex = 97;
            // 
            // btnSimpleImport
            // 
            this.btnSimpleImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSimpleImport.BackColor = System.Drawing.Color.White;
            this.btnSimpleImport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSimpleImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnSimpleImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.btnSimpleImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSimpleImport.Location = new System.Drawing.Point(145, 413);
            this.btnSimpleImport.Name = "btnSimpleImport";
            this.btnSimpleImport.Size = new System.Drawing.Size(97, 27);
            this.btnSimpleImport.TabIndex = 92;
            this.btnSimpleImport.Text = "普通文本导入";
            this.btnSimpleImport.UseVisualStyleBackColor = false;
            this.btnSimpleImport.Click += new System.EventHandler(this.btnSimpleImport_Click);
            // 
            // btnMpingRangeImport
            // 
            this.btnMpingRangeImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnMpingRangeImport.BackColor = System.Drawing.Color.White;
            this.btnMpingRangeImport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnMpingRangeImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnMpingRangeImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.btnMpingRangeImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMpingRangeImport.Location = new System.Drawing.Point(383, 443);
            this.btnMpingRangeImport.Name = "btnMpingRangeImport";
            this.btnMpingRangeImport.Size = new System.Drawing.Size(95, 27);
            this.btnMpingRangeImport.TabIndex = 93;
            this.btnMpingRangeImport.Text = "IP范围导入";
            this.btnMpingRangeImport.UseVisualStyleBackColor = false;
            this.btnMpingRangeImport.Click += new System.EventHandler(this.btnMpingRangeImport_Click);
            // 
            // btnSmartImport
            // 
            this.btnSmartImport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSmartImport.BackColor = System.Drawing.Color.White;
            this.btnSmartImport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSmartImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnSmartImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SkyBlue;
            this.btnSmartImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSmartImport.Location = new System.Drawing.Point(300, 413);
            this.btnSmartImport.Name = "btnSmartImport";
            this.btnSmartImport.Size = new System.Drawing.Size(95, 27);
            this.btnSmartImport.TabIndex = 94;
            this.btnSmartImport.Text = "智能文本导入";
            this.btnSmartImport.UseVisualStyleBackColor = false;
            this.btnSmartImport.Click += new System.EventHandler(this.btnSmartImport_Click);
            // 
            // nudInterval
            // 
            this.nudInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudInterval.Location = new System.Drawing.Point(84, 26);
            this.nudInterval.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(62, 21);
            this.nudInterval.TabIndex = 100;
            this.nudInterval.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 101;
            this.label1.Text = "间隔(ms)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 102;
            this.label2.Text = "包大小";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 103;
            this.label3.Text = "超时时间";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(399, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 104;
            this.label10.Text = "TTL";
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(210, 25);
            this.nudSize.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(47, 21);
            this.nudSize.TabIndex = 105;
            this.nudSize.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // nudTimeout
            // 
            this.nudTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudTimeout.Location = new System.Drawing.Point(330, 25);
            this.nudTimeout.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTimeout.Name = "nudTimeout";
            this.nudTimeout.Size = new System.Drawing.Size(54, 21);
            this.nudTimeout.TabIndex = 106;
            this.nudTimeout.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            // 
            // nudTTL
            // 
            this.nudTTL.Location = new System.Drawing.Point(425, 25);
            this.nudTTL.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTTL.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTTL.Name = "nudTTL";
            this.nudTTL.Size = new System.Drawing.Size(47, 21);
            this.nudTTL.TabIndex = 107;
            this.nudTTL.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // tbxIP
            // 
            this.tbxIP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxIP.Location = new System.Drawing.Point(7, 53);
            this.tbxIP.MaxLength = 999999999;
            this.tbxIP.Multiline = true;
            this.tbxIP.Name = "tbxIP";
            this.tbxIP.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxIP.Size = new System.Drawing.Size(558, 354);
            this.tbxIP.TabIndex = 108;
            this.tbxIP.Text = "114.114.114.114\r\nwww.pingtarget.example\r\nwww.baidu.com";
            this.tbxIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_A);
            // 
            // tbnHelp1
            // 
            this.tbnHelp1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tbnHelp1.BackColor = System.Drawing.Color.Transparent;
            this.tbnHelp1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbnHelp1.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.tbnHelp1.FlatAppearance.BorderSize = 0;
            this.tbnHelp1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.tbnHelp1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.tbnHelp1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tbnHelp1.ForeColor = System.Drawing.Color.Black;
            this.tbnHelp1.Image = ((System.Drawing.Image)(resources.GetObject("tbnHelp1.Image")));
            this.tbnHelp1.Location = new System.Drawing.Point(248, 416);
            this.tbnHelp1.Name = "tbnHelp1";
            this.tbnHelp1.Size = new System.Drawing.Size(13, 21);
            this.tbnHelp1.TabIndex = 109;
            this.tbnHelp1.UseVisualStyleBackColor = false;
            this.tbnHelp1.Click += new System.EventHandler(this.tbnHelp1_Click);
            // 
            // tbnHelp2
            // 
            this.tbnHelp2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tbnHelp2.BackColor = System.Drawing.Color.Transparent;
            this.tbnHelp2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbnHelp2.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.tbnHelp2.FlatAppearance.BorderSize = 0;
            this.tbnHelp2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.tbnHelp2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.tbnHelp2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tbnHelp2.ForeColor = System.Drawing.Color.Black;
            this.tbnHelp2.Image = ((System.Drawing.Image)(resources.GetObject("tbnHelp2.Image")));
            this.tbnHelp2.Location = new System.Drawing.Point(401, 414);
            this.tbnHelp2.Name = "tbnHelp2";
            this.tbnHelp2.Size = new System.Drawing.Size(13, 21);
            this.tbnHelp2.TabIndex = 110;
            this.tbnHelp2.UseVisualStyleBackColor = false;
            this.tbnHelp2.Click += new System.EventHandler(this.tbnHelp2_Click);
            // 
            // tbnHelp3
            // 
            this.tbnHelp3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tbnHelp3.BackColor = System.Drawing.Color.Transparent;
            this.tbnHelp3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tbnHelp3.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.tbnHelp3.FlatAppearance.BorderSize = 0;
            this.tbnHelp3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.DeepSkyBlue;
            this.tbnHelp3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.tbnHelp3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tbnHelp3.ForeColor = System.Drawing.Color.Black;
            this.tbnHelp3.Image = ((System.Drawing.Image)(resources.GetObject("tbnHelp3.Image")));
            this.tbnHelp3.Location = new System.Drawing.Point(484, 448);
            this.tbnHelp3.Name = "tbnHelp3";
            this.tbnHelp3.Size = new System.Drawing.Size(13, 21);
            this.tbnHelp3.TabIndex = 111;
            this.tbnHelp3.UseVisualStyleBackColor = false;
            this.tbnHelp3.Click += new System.EventHandler(this.tbnHelp3_Click);
            // 
            // cbPingFragment
            // 
            this.cbPingFragment.AutoSize = true;
            this.cbPingFragment.Checked = true;
            this.cbPingFragment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPingFragment.Location = new System.Drawing.Point(488, 28);
            this.cbPingFragment.Name = "cbPingFragment";
            this.cbPingFragment.Size = new System.Drawing.Size(48, 16);
            this.cbPingFragment.TabIndex = 112;
            this.cbPingFragment.Text = "分片";
            this.cbPingFragment.UseVisualStyleBackColor = true;
            // 
            // MPingOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(572, 527);
            this.Controls.Add(this.cbPingFragment);
            this.Controls.Add(this.tbnHelp3);
            this.Controls.Add(this.tbnHelp2);
            this.Controls.Add(this.tbnHelp1);
            this.Controls.Add(this.tbxIP);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.nudTTL);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.nudTimeout);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxMpingIPEnd);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.tbxMpingIPStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSimpleImport);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnMpingRangeImport);
            this.Controls.Add(this.btnSmartImport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MPingOption";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选项";
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTTL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
