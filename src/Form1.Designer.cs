namespace HexStringSender {
    partial class Form1 {

        ///<summary>
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cmbSelectChannel = new System.Windows.Forms.ComboBox();
            this.txtHexString = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSelectChannel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEditValue = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.pnlChannelMask = new System.Windows.Forms.Panel();
            this.linkChannelMaskHelp = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtChannelMask = new System.Windows.Forms.TextBox();
            this.txtChannelMaskHelp = new System.Windows.Forms.TextBox();
            this.panelRegistryKeyName = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRegistryKeyName = new System.Windows.Forms.TextBox();
            this.panelRegistryKeyValue = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtRegistryKeyValue = new System.Windows.Forms.TextBox();
            this.panelRegistryKeyId = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRegistryKeyId = new System.Windows.Forms.TextBox();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlStateMask = new System.Windows.Forms.Panel();
            this.linkStateMaskHelp = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtStateMask = new System.Windows.Forms.TextBox();
            this.txtStateMaskHelp = new System.Windows.Forms.TextBox();
            this.pnlDuration = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDuration = new System.Windows.Forms.TextBox();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblSelectedCommand = new System.Windows.Forms.Label();
            this.chkLoginRequired = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.ipAddressControl1 = new NullFX.Controls.IPAddressControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelSelectChannel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelEditValue.SuspendLayout();
            this.pnlChannelMask.SuspendLayout();
            this.panelRegistryKeyName.SuspendLayout();
            this.panelRegistryKeyValue.SuspendLayout();
            this.panelRegistryKeyId.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.pnlStateMask.SuspendLayout();
            this.pnlDuration.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbSelectChannel
            // 
            this.cmbSelectChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectChannel.FormattingEnabled = true;
            this.cmbSelectChannel.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbSelectChannel.Location = new System.Drawing.Point(153, 5);
            this.cmbSelectChannel.Margin = new System.Windows.Forms.Padding(5);
            this.cmbSelectChannel.Name = "cmbSelectChannel";
            this.cmbSelectChannel.Size = new System.Drawing.Size(99, 21);
            this.cmbSelectChannel.TabIndex = 1;
            this.cmbSelectChannel.SelectedIndexChanged += new System.EventHandler(this.cmbSelectChannel_SelectedIndexChanged);
            // 
            // txtHexString
            // 
            this.txtHexString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHexString.BackColor = System.Drawing.Color.White;
            this.txtHexString.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHexString.Location = new System.Drawing.Point(184, 330);
            this.txtHexString.Margin = new System.Windows.Forms.Padding(5);
            this.txtHexString.Multiline = true;
            this.txtHexString.Name = "txtHexString";
            this.txtHexString.ReadOnly = true;
            this.txtHexString.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHexString.Size = new System.Drawing.Size(583, 63);
            this.txtHexString.TabIndex = 3;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(16, 15);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(159, 378);
            this.listView1.TabIndex = 8;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 207;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select Channel";
            // 
            // panelSelectChannel
            // 
            this.panelSelectChannel.AutoSize = true;
            this.panelSelectChannel.Controls.Add(this.label1);
            this.panelSelectChannel.Controls.Add(this.cmbSelectChannel);
            this.panelSelectChannel.Location = new System.Drawing.Point(4, 2);
            this.panelSelectChannel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panelSelectChannel.Name = "panelSelectChannel";
            this.panelSelectChannel.Size = new System.Drawing.Size(257, 31);
            this.panelSelectChannel.TabIndex = 10;
            this.panelSelectChannel.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panelSelectChannel);
            this.flowLayoutPanel1.Controls.Add(this.panelEditValue);
            this.flowLayoutPanel1.Controls.Add(this.pnlChannelMask);
            this.flowLayoutPanel1.Controls.Add(this.panelRegistryKeyName);
            this.flowLayoutPanel1.Controls.Add(this.panelRegistryKeyValue);
            this.flowLayoutPanel1.Controls.Add(this.panelRegistryKeyId);
            this.flowLayoutPanel1.Controls.Add(this.panelUserName);
            this.flowLayoutPanel1.Controls.Add(this.pnlStateMask);
            this.flowLayoutPanel1.Controls.Add(this.pnlDuration);
            this.flowLayoutPanel1.Controls.Add(this.panelPassword);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(184, 53);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(583, 270);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panelEditValue
            // 
            this.panelEditValue.AutoSize = true;
            this.panelEditValue.Controls.Add(this.label2);
            this.panelEditValue.Controls.Add(this.txtValue);
            this.panelEditValue.Location = new System.Drawing.Point(4, 37);
            this.panelEditValue.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.panelEditValue.Name = "panelEditValue";
            this.panelEditValue.Size = new System.Drawing.Size(267, 30);
            this.panelEditValue.TabIndex = 9;
            this.panelEditValue.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Enter Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(123, 5);
            this.txtValue.Margin = new System.Windows.Forms.Padding(5);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(139, 20);
            this.txtValue.TabIndex = 2;
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValue_KeyPress);
            // 
            // pnlChannelMask
            // 
            this.pnlChannelMask.AutoSize = true;
            this.pnlChannelMask.Controls.Add(this.linkChannelMaskHelp);
            this.pnlChannelMask.Controls.Add(this.label8);
            this.pnlChannelMask.Controls.Add(this.label6);
            this.pnlChannelMask.Controls.Add(this.txtChannelMask);
            this.pnlChannelMask.Controls.Add(this.txtChannelMaskHelp);
            this.pnlChannelMask.Location = new System.Drawing.Point(4, 71);
            this.pnlChannelMask.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlChannelMask.Name = "pnlChannelMask";
            this.pnlChannelMask.Size = new System.Drawing.Size(512, 56);
            this.pnlChannelMask.TabIndex = 13;
            this.pnlChannelMask.Visible = false;
            // 
            // linkChannelMaskHelp
            // 
            this.linkChannelMaskHelp.AutoSize = true;
            this.linkChannelMaskHelp.Location = new System.Drawing.Point(474, 35);
            this.linkChannelMaskHelp.Name = "linkChannelMaskHelp";
            this.linkChannelMaskHelp.Size = new System.Drawing.Size(35, 13);
            this.linkChannelMaskHelp.TabIndex = 17;
            this.linkChannelMaskHelp.TabStop = true;
            this.linkChannelMaskHelp.Text = "select";
            this.linkChannelMaskHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChannelMaskHelp_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(272, 35);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(195, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "0 - FFFF representing 16 bit binary mask";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 35);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Channel Mask";
            // 
            // txtChannelMask
            // 
            this.txtChannelMask.Location = new System.Drawing.Point(123, 31);
            this.txtChannelMask.Margin = new System.Windows.Forms.Padding(5);
            this.txtChannelMask.Name = "txtChannelMask";
            this.txtChannelMask.Size = new System.Drawing.Size(139, 20);
            this.txtChannelMask.TabIndex = 2;
            this.txtChannelMask.TextChanged += new System.EventHandler(this.txtChannelMask_TextChanged);
            this.txtChannelMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannelMask_KeyPress);
            // 
            // txtChannelMaskHelp
            // 
            this.txtChannelMaskHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtChannelMaskHelp.Location = new System.Drawing.Point(3, 3);
            this.txtChannelMaskHelp.Multiline = true;
            this.txtChannelMaskHelp.Name = "txtChannelMaskHelp";
            this.txtChannelMaskHelp.ReadOnly = true;
            this.txtChannelMaskHelp.Size = new System.Drawing.Size(501, 29);
            this.txtChannelMaskHelp.TabIndex = 19;
            this.txtChannelMaskHelp.Text = "The Channel Mask identifies which outputs will be affected by the command";
            // 
            // panelRegistryKeyName
            // 
            this.panelRegistryKeyName.AutoSize = true;
            this.panelRegistryKeyName.Controls.Add(this.label10);
            this.panelRegistryKeyName.Controls.Add(this.txtRegistryKeyName);
            this.panelRegistryKeyName.Location = new System.Drawing.Point(5, 134);
            this.panelRegistryKeyName.Margin = new System.Windows.Forms.Padding(5);
            this.panelRegistryKeyName.Name = "panelRegistryKeyName";
            this.panelRegistryKeyName.Size = new System.Drawing.Size(299, 30);
            this.panelRegistryKeyName.TabIndex = 15;
            this.panelRegistryKeyName.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 9);
            this.label10.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 13);
            this.label10.TabIndex = 1;
            this.label10.Text = "Registry Key Name";
            // 
            // txtRegistryKeyName
            // 
            this.txtRegistryKeyName.Location = new System.Drawing.Point(119, 5);
            this.txtRegistryKeyName.Margin = new System.Windows.Forms.Padding(5);
            this.txtRegistryKeyName.Name = "txtRegistryKeyName";
            this.txtRegistryKeyName.Size = new System.Drawing.Size(175, 20);
            this.txtRegistryKeyName.TabIndex = 0;
            this.txtRegistryKeyName.TextChanged += new System.EventHandler(this.txtRegistryKeyName_TextChanged);
            // 
            // panelRegistryKeyValue
            // 
            this.panelRegistryKeyValue.AutoSize = true;
            this.panelRegistryKeyValue.Controls.Add(this.label11);
            this.panelRegistryKeyValue.Controls.Add(this.txtRegistryKeyValue);
            this.panelRegistryKeyValue.Location = new System.Drawing.Point(5, 174);
            this.panelRegistryKeyValue.Margin = new System.Windows.Forms.Padding(5);
            this.panelRegistryKeyValue.Name = "panelRegistryKeyValue";
            this.panelRegistryKeyValue.Size = new System.Drawing.Size(299, 30);
            this.panelRegistryKeyValue.TabIndex = 16;
            this.panelRegistryKeyValue.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1, 9);
            this.label11.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Registry Key Value";
            // 
            // txtRegistryKeyValue
            // 
            this.txtRegistryKeyValue.Location = new System.Drawing.Point(119, 5);
            this.txtRegistryKeyValue.Margin = new System.Windows.Forms.Padding(5);
            this.txtRegistryKeyValue.Name = "txtRegistryKeyValue";
            this.txtRegistryKeyValue.Size = new System.Drawing.Size(175, 20);
            this.txtRegistryKeyValue.TabIndex = 0;
            this.txtRegistryKeyValue.TextChanged += new System.EventHandler(this.txtRegistryKeyValue_TextChanged);
            // 
            // panelRegistryKeyId
            // 
            this.panelRegistryKeyId.AutoSize = true;
            this.panelRegistryKeyId.Controls.Add(this.label12);
            this.panelRegistryKeyId.Controls.Add(this.txtRegistryKeyId);
            this.panelRegistryKeyId.Location = new System.Drawing.Point(5, 214);
            this.panelRegistryKeyId.Margin = new System.Windows.Forms.Padding(5);
            this.panelRegistryKeyId.Name = "panelRegistryKeyId";
            this.panelRegistryKeyId.Size = new System.Drawing.Size(299, 30);
            this.panelRegistryKeyId.TabIndex = 17;
            this.panelRegistryKeyId.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(1, 9);
            this.label12.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Registry Key Unique Id";
            // 
            // txtRegistryKeyId
            // 
            this.txtRegistryKeyId.Location = new System.Drawing.Point(119, 5);
            this.txtRegistryKeyId.Margin = new System.Windows.Forms.Padding(5);
            this.txtRegistryKeyId.Name = "txtRegistryKeyId";
            this.txtRegistryKeyId.Size = new System.Drawing.Size(175, 20);
            this.txtRegistryKeyId.TabIndex = 0;
            this.txtRegistryKeyId.TextChanged += new System.EventHandler(this.txtRegistryKeyId_TextChanged);
            // 
            // panelUserName
            // 
            this.panelUserName.AutoSize = true;
            this.panelUserName.Controls.Add(this.label3);
            this.panelUserName.Controls.Add(this.txtUserName);
            this.panelUserName.Location = new System.Drawing.Point(525, 5);
            this.panelUserName.Margin = new System.Windows.Forms.Padding(5);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(299, 30);
            this.panelUserName.TabIndex = 11;
            this.panelUserName.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(119, 5);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(5);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(175, 20);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // pnlStateMask
            // 
            this.pnlStateMask.AutoSize = true;
            this.pnlStateMask.Controls.Add(this.linkStateMaskHelp);
            this.pnlStateMask.Controls.Add(this.label9);
            this.pnlStateMask.Controls.Add(this.label7);
            this.pnlStateMask.Controls.Add(this.txtStateMask);
            this.pnlStateMask.Controls.Add(this.txtStateMaskHelp);
            this.pnlStateMask.Location = new System.Drawing.Point(524, 42);
            this.pnlStateMask.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlStateMask.Name = "pnlStateMask";
            this.pnlStateMask.Size = new System.Drawing.Size(512, 71);
            this.pnlStateMask.TabIndex = 14;
            this.pnlStateMask.Visible = false;
            // 
            // linkStateMaskHelp
            // 
            this.linkStateMaskHelp.AutoSize = true;
            this.linkStateMaskHelp.Enabled = false;
            this.linkStateMaskHelp.Location = new System.Drawing.Point(474, 50);
            this.linkStateMaskHelp.Name = "linkStateMaskHelp";
            this.linkStateMaskHelp.Size = new System.Drawing.Size(35, 13);
            this.linkStateMaskHelp.TabIndex = 18;
            this.linkStateMaskHelp.TabStop = true;
            this.linkStateMaskHelp.Text = "select";
            this.linkStateMaskHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkStateMaskHelp_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(272, 50);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(195, 13);
            this.label9.TabIndex = 5;
            this.label9.Text = "0 - FFFF representing 16 bit binary mask";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(4, 50);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "State Mask";
            // 
            // txtStateMask
            // 
            this.txtStateMask.Enabled = false;
            this.txtStateMask.Location = new System.Drawing.Point(123, 46);
            this.txtStateMask.Margin = new System.Windows.Forms.Padding(5);
            this.txtStateMask.Name = "txtStateMask";
            this.txtStateMask.Size = new System.Drawing.Size(139, 20);
            this.txtStateMask.TabIndex = 2;
            this.txtStateMask.TextChanged += new System.EventHandler(this.txtStateMask_TextChanged);
            this.txtStateMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChannelMask_KeyPress);
            // 
            // txtStateMaskHelp
            // 
            this.txtStateMaskHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStateMaskHelp.Location = new System.Drawing.Point(3, 3);
            this.txtStateMaskHelp.Multiline = true;
            this.txtStateMaskHelp.Name = "txtStateMaskHelp";
            this.txtStateMaskHelp.ReadOnly = true;
            this.txtStateMaskHelp.Size = new System.Drawing.Size(501, 35);
            this.txtStateMaskHelp.TabIndex = 20;
            this.txtStateMaskHelp.Text = "The State Mask identifies the states of the selected channels.  You can only selec" +
                "t the states of the channels selected in the Channel Mask";
            // 
            // pnlDuration
            // 
            this.pnlDuration.AutoSize = true;
            this.pnlDuration.Controls.Add(this.label5);
            this.pnlDuration.Controls.Add(this.txtDuration);
            this.pnlDuration.Location = new System.Drawing.Point(524, 117);
            this.pnlDuration.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlDuration.Name = "pnlDuration";
            this.pnlDuration.Size = new System.Drawing.Size(267, 30);
            this.pnlDuration.TabIndex = 10;
            this.pnlDuration.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Duration (ms)";
            // 
            // txtDuration
            // 
            this.txtDuration.Location = new System.Drawing.Point(123, 5);
            this.txtDuration.Margin = new System.Windows.Forms.Padding(5);
            this.txtDuration.Name = "txtDuration";
            this.txtDuration.Size = new System.Drawing.Size(139, 20);
            this.txtDuration.TabIndex = 2;
            this.txtDuration.TextChanged += new System.EventHandler(this.txtDuration_TextChanged);
            // 
            // panelPassword
            // 
            this.panelPassword.AutoSize = true;
            this.panelPassword.Controls.Add(this.label4);
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Location = new System.Drawing.Point(525, 154);
            this.panelPassword.Margin = new System.Windows.Forms.Padding(5);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(299, 30);
            this.panelPassword.TabIndex = 12;
            this.panelPassword.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 9);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(119, 5);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(175, 20);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTest.Enabled = false;
            this.btnTest.Location = new System.Drawing.Point(692, 400);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 9;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblSelectedCommand
            // 
            this.lblSelectedCommand.AutoSize = true;
            this.lblSelectedCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedCommand.Location = new System.Drawing.Point(181, 15);
            this.lblSelectedCommand.Name = "lblSelectedCommand";
            this.lblSelectedCommand.Size = new System.Drawing.Size(369, 24);
            this.lblSelectedCommand.TabIndex = 15;
            this.lblSelectedCommand.Text = "Select a command out of the list to the left...";
            // 
            // chkLoginRequired
            // 
            this.chkLoginRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLoginRequired.AutoSize = true;
            this.chkLoginRequired.Checked = true;
            this.chkLoginRequired.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoginRequired.Location = new System.Drawing.Point(471, 404);
            this.chkLoginRequired.Name = "chkLoginRequired";
            this.chkLoginRequired.Size = new System.Drawing.Size(98, 17);
            this.chkLoginRequired.TabIndex = 16;
            this.chkLoginRequired.Text = "Login Required";
            this.chkLoginRequired.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(268, 404);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(38, 404);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 18;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ipAddressControl1
            // 
            this.ipAddressControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ipAddressControl1.Location = new System.Drawing.Point(573, 402);
            this.ipAddressControl1.Name = "ipAddressControl1";
            this.ipAddressControl1.Size = new System.Drawing.Size(113, 20);
            this.ipAddressControl1.TabIndex = 10;
            this.ipAddressControl1.Text = "0.0.0.0";
            this.ipAddressControl1.TextChanged += new System.EventHandler(this.ipAddressControl1_TextChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 20000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 435);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkLoginRequired);
            this.Controls.Add(this.ipAddressControl1);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.txtHexString);
            this.Controls.Add(this.lblSelectedCommand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "Form1";
            this.Text = "JNIOR Protocol Hext String Builder";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panelSelectChannel.ResumeLayout(false);
            this.panelSelectChannel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelEditValue.ResumeLayout(false);
            this.panelEditValue.PerformLayout();
            this.pnlChannelMask.ResumeLayout(false);
            this.pnlChannelMask.PerformLayout();
            this.panelRegistryKeyName.ResumeLayout(false);
            this.panelRegistryKeyName.PerformLayout();
            this.panelRegistryKeyValue.ResumeLayout(false);
            this.panelRegistryKeyValue.PerformLayout();
            this.panelRegistryKeyId.ResumeLayout(false);
            this.panelRegistryKeyId.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.pnlStateMask.ResumeLayout(false);
            this.pnlStateMask.PerformLayout();
            this.pnlDuration.ResumeLayout(false);
            this.pnlDuration.PerformLayout();
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbSelectChannel;
        private System.Windows.Forms.TextBox txtHexString;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSelectChannel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelEditValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Panel pnlDuration;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDuration;
        private System.Windows.Forms.Panel pnlChannelMask;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtChannelMask;
        private System.Windows.Forms.Panel pnlStateMask;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtStateMask;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnTest;
        private NullFX.Controls.IPAddressControl ipAddressControl1;
        private System.Windows.Forms.Label lblSelectedCommand;
        private System.Windows.Forms.CheckBox chkLoginRequired;
        private System.Windows.Forms.LinkLabel linkChannelMaskHelp;
        private System.Windows.Forms.LinkLabel linkStateMaskHelp;
        private System.Windows.Forms.TextBox txtChannelMaskHelp;
        private System.Windows.Forms.TextBox txtStateMaskHelp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelRegistryKeyName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRegistryKeyName;
        private System.Windows.Forms.Panel panelRegistryKeyValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRegistryKeyValue;
        private System.Windows.Forms.Panel panelRegistryKeyId;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtRegistryKeyId;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Timer timer1;
    }
}
