namespace demo2
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.web1 = new System.Windows.Forms.WebBrowser();
            this.lbJiHuaYuan = new System.Windows.Forms.Label();
            this.btPlannerDown = new System.Windows.Forms.Button();
            this.lbStage = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbLeftTime = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.Number = new System.Windows.Forms.ColumnHeader();
            this.column = new System.Windows.Forms.ColumnHeader();
            this.copyMenuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copy = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btMin = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cboxMusic = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbLeftUseTime = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lbTap = new System.Windows.Forms.Label();
            this.lbShare = new System.Windows.Forms.Label();
            this.btRecharge = new System.Windows.Forms.Button();
            this.lbTip = new System.Windows.Forms.Label();
            this.panel1 = new demo2.Control_From.DoubleBufferPanel();
            this.web2 = new System.Windows.Forms.WebBrowser();
            this.lbPushing = new System.Windows.Forms.Label();
            this.LbQQ = new System.Windows.Forms.Label();
            this.tbPlanData = new System.Windows.Forms.TextBox();
            this.lbCopy = new System.Windows.Forms.Label();
            this.copyMenuItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // web1
            // 
            this.web1.AllowNavigation = false;
            this.web1.AllowWebBrowserDrop = false;
            this.web1.IsWebBrowserContextMenuEnabled = false;
            this.web1.Location = new System.Drawing.Point(1040, 228);
            this.web1.MinimumSize = new System.Drawing.Size(20, 20);
            this.web1.Name = "web1";
            this.web1.ScrollBarsEnabled = false;
            this.web1.Size = new System.Drawing.Size(138, 374);
            this.web1.TabIndex = 22;
            this.web1.TabStop = false;
            this.web1.WebBrowserShortcutsEnabled = false;
            this.web1.NewWindow += new System.ComponentModel.CancelEventHandler(this.web_NewWindow);
            // 
            // lbJiHuaYuan
            // 
            this.lbJiHuaYuan.BackColor = System.Drawing.Color.Transparent;
            this.lbJiHuaYuan.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbJiHuaYuan.Location = new System.Drawing.Point(335, 68);
            this.lbJiHuaYuan.Name = "lbJiHuaYuan";
            this.lbJiHuaYuan.Size = new System.Drawing.Size(88, 30);
            this.lbJiHuaYuan.TabIndex = 1;
            this.lbJiHuaYuan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbJiHuaYuan.Paint += new System.Windows.Forms.PaintEventHandler(this.lbJiHua_Paint);
            // 
            // btPlannerDown
            // 
            this.btPlannerDown.BackColor = System.Drawing.Color.Transparent;
            this.btPlannerDown.BackgroundImage = global::demo2.Properties.Resources.downWrite;
            this.btPlannerDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btPlannerDown.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(72)))), ((int)(((byte)(72)))));
            this.btPlannerDown.FlatAppearance.BorderSize = 0;
            this.btPlannerDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btPlannerDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btPlannerDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPlannerDown.Location = new System.Drawing.Point(421, 68);
            this.btPlannerDown.Margin = new System.Windows.Forms.Padding(0);
            this.btPlannerDown.Name = "btPlannerDown";
            this.btPlannerDown.Size = new System.Drawing.Size(30, 30);
            this.btPlannerDown.TabIndex = 2;
            this.btPlannerDown.UseVisualStyleBackColor = false;
            this.btPlannerDown.Click += new System.EventHandler(this.btPlanner_Click);
            this.btPlannerDown.Paint += new System.Windows.Forms.PaintEventHandler(this.button1_Paint);
            // 
            // lbStage
            // 
            this.lbStage.BackColor = System.Drawing.Color.Transparent;
            this.lbStage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbStage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbStage.Location = new System.Drawing.Point(758, 107);
            this.lbStage.Name = "lbStage";
            this.lbStage.Size = new System.Drawing.Size(243, 21);
            this.lbStage.TabIndex = 5;
            this.lbStage.Text = "第--------期";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label4.Location = new System.Drawing.Point(758, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "距离下次开奖还剩";
            // 
            // lbLeftTime
            // 
            this.lbLeftTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftTime.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLeftTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbLeftTime.Location = new System.Drawing.Point(886, 187);
            this.lbLeftTime.Name = "lbLeftTime";
            this.lbLeftTime.Size = new System.Drawing.Size(146, 21);
            this.lbLeftTime.TabIndex = 7;
            this.lbLeftTime.Text = "00:00";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Num,
            this.Number});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(734, 272);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(295, 327);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Num
            // 
            this.Num.Width = 140;
            // 
            // Number
            // 
            this.Number.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Number.Width = 140;
            // 
            // tbPlanData
            // 
            this.tbPlanData.Location = new System.Drawing.Point(23, 351);
            this.tbPlanData.Name = "tbPlanData";
            this.tbPlanData.Size = new System.Drawing.Size(702, 380);
            this.tbPlanData.Multiline = true;
            this.tbPlanData.ReadOnly = true;
            this.tbPlanData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbPlanData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPlanData.BackColor = System.Drawing.Color.White;
            this.tbPlanData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPlanData.ContextMenuStrip = this.copyMenuItem;
            this.tbPlanData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPlanData_KeyDown);
            // 
            // column
            // 
            this.column.Width = 680;
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copy});
            this.copyMenuItem.Name = "复制";
            this.copyMenuItem.Size = new System.Drawing.Size(101, 26);
            this.copyMenuItem.Text = "";
            this.copyMenuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAll});
            this.copyMenuItem.Name = "全选";
            this.copyMenuItem.Size = new System.Drawing.Size(101, 26);
            this.copyMenuItem.Text = "";
            // 
            // copy
            // 
            this.copy.Name = "copy";
            this.copy.Size = new System.Drawing.Size(100, 22);
            this.copy.Text = "复制";
            this.copy.Click += new System.EventHandler(this.copy_Click);
            // 
            // selectAll
            // 
            this.selectAll.Name = "selectAll";
            this.selectAll.Size = new System.Drawing.Size(100, 22);
            this.selectAll.Text = "全选";
            this.selectAll.Click += new System.EventHandler(this.SelectAll_Click);
            // 
            // btMin
            // 
            this.btMin.BackColor = System.Drawing.Color.Transparent;
            this.btMin.BackgroundImage = global::demo2.Properties.Resources.bt_min_gray;
            this.btMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btMin.FlatAppearance.BorderSize = 0;
            this.btMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMin.Location = new System.Drawing.Point(1111, 9);
            this.btMin.Name = "btMin";
            this.btMin.Size = new System.Drawing.Size(35, 23);
            this.btMin.TabIndex = 13;
            this.btMin.UseVisualStyleBackColor = false;
            this.btMin.Click += new System.EventHandler(this.btMin_Click);
            this.btMin.MouseEnter += new System.EventHandler(this.btMin_MouseEnter);
            this.btMin.MouseLeave += new System.EventHandler(this.btMin_MouseLeave);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = global::demo2.Properties.Resources.btn_close_gray;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(1153, 9);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(35, 23);
            this.btClose.TabIndex = 14;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseEnter += new System.EventHandler(this.btClose_MouseEnter);
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(1082, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 20);
            this.label3.TabIndex = 15;
            // 
            // cboxMusic
            // 
            this.cboxMusic.Location = new System.Drawing.Point(1045, 9);
            this.cboxMusic.Size = new System.Drawing.Size(21, 21);
            this.cboxMusic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cboxMusic.BackColor = System.Drawing.Color.Transparent;
            this.cboxMusic.Tag = false;
            this.cboxMusic.Click += new System.EventHandler(this.CboxMusic_Click);
            this.cboxMusic.MouseEnter += new System.EventHandler(this.CboxMusic_MouseEnter);
            this.cboxMusic.MouseLeave += new System.EventHandler(this.CboxMusic_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::demo2.Properties.Resources.头像small;
            this.pictureBox1.Location = new System.Drawing.Point(883, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Image = global::demo2.Properties.Resources.down_square_Gray;
            this.lbName.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbName.Location = new System.Drawing.Point(914, 9);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(114, 25);
            this.lbName.TabIndex = 17;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbName.Click += new System.EventHandler(this.lbName_Click);
            this.lbName.MouseEnter += new System.EventHandler(this.lbName_MouseEnter);
            this.lbName.MouseLeave += new System.EventHandler(this.lbName_MouseLeave);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(209, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 23);
            this.label5.TabIndex = 18;
            this.label5.Text = "剩余时间：";
            // 
            // lbLeftUseTime
            // 
            this.lbLeftUseTime.BackColor = System.Drawing.Color.Transparent;
            this.lbLeftUseTime.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLeftUseTime.ForeColor = System.Drawing.Color.White;
            this.lbLeftUseTime.Location = new System.Drawing.Point(297, 9);
            this.lbLeftUseTime.Name = "lbLeftUseTime";
            this.lbLeftUseTime.Size = new System.Drawing.Size(164, 23);
            this.lbLeftUseTime.TabIndex = 19;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lbTap
            // 
            this.lbTap.AutoSize = true;
            this.lbTap.BackColor = System.Drawing.Color.Transparent;
            this.lbTap.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTap.ForeColor = System.Drawing.Color.Transparent;
            this.lbTap.Location = new System.Drawing.Point(6, 8);
            this.lbTap.Name = "lbTap";
            this.lbTap.Size = new System.Drawing.Size(34, 20);
            this.lbTap.TabIndex = 20;
            this.lbTap.Text = "Tap";
            // 
            // lbShare
            // 
            this.lbShare.BackColor = System.Drawing.Color.Transparent;
            this.lbShare.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbShare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lbShare.Image = global::demo2.Properties.Resources.Share_Gray;
            this.lbShare.Location = new System.Drawing.Point(604, 329);
            this.lbShare.Name = "lbShare";
            this.lbShare.Size = new System.Drawing.Size(103, 23);
            this.lbShare.TabIndex = 21;
            this.lbShare.Text = "分享";
            this.lbShare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbShare.Click += new System.EventHandler(this.lbShare_Click);
            this.lbShare.MouseEnter += new System.EventHandler(this.lbShare_MouseEnter);
            this.lbShare.MouseLeave += new System.EventHandler(this.lbShare_MouseLeave);
            // 
            // btRecharge
            // 
            this.btRecharge.BackColor = System.Drawing.Color.Transparent;
            this.btRecharge.BackgroundImage = global::demo2.Properties.Resources.bt_write;
            this.btRecharge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btRecharge.FlatAppearance.BorderSize = 0;
            this.btRecharge.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btRecharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecharge.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btRecharge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(66)))), ((int)(((byte)(144)))));
            this.btRecharge.Location = new System.Drawing.Point(430, 7);
            this.btRecharge.Name = "btRecharge";
            this.btRecharge.Size = new System.Drawing.Size(75, 26);
            this.btRecharge.TabIndex = 25;
            this.btRecharge.Text = "充值";
            this.btRecharge.UseVisualStyleBackColor = false;
            this.btRecharge.Click += new System.EventHandler(this.btRecharge_Click);
            this.btRecharge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecharge_MouseDown);
            this.btRecharge.MouseEnter += new System.EventHandler(this.btRecharge_MouseEnter);
            this.btRecharge.MouseLeave += new System.EventHandler(this.btRecharge_MouseLeave);
            // 
            // LbQQ
            // 
            this.LbQQ.BackColor = System.Drawing.Color.Transparent;
            this.LbQQ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LbQQ.ForeColor = System.Drawing.Color.White;
            this.LbQQ.AutoSize = true;
            this.LbQQ.Location = new System.Drawing.Point(520, 9);
            this.LbQQ.Name = "LabQQ";
            this.LbQQ.Text = "";
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.BackColor = System.Drawing.Color.Transparent;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.Location = new System.Drawing.Point(31, 363);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(128, 17);
            this.lbTip.TabIndex = 26;
            this.lbTip.Text = "请选择您需要的计划！";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(23, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(702, 213);
            this.panel1.TabIndex = 3;
            // 
            // web2
            // 
            this.web2.AllowNavigation = false;
            this.web2.AllowWebBrowserDrop = false;
            this.web2.IsWebBrowserContextMenuEnabled = false;
            this.web2.Location = new System.Drawing.Point(735, 616);
            this.web2.MinimumSize = new System.Drawing.Size(20, 20);
            this.web2.Name = "web2";
            this.web2.ScrollBarsEnabled = false;
            this.web2.Size = new System.Drawing.Size(443, 115);
            this.web2.TabIndex = 23;
            this.web2.TabStop = false;
            this.web2.WebBrowserShortcutsEnabled = false;
            this.web2.NewWindow += new System.ComponentModel.CancelEventHandler(this.web_NewWindow);
            // 
            // lbPushing
            // 
            this.lbPushing.BackColor = System.Drawing.Color.Transparent;
            this.lbPushing.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPushing.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbPushing.Location = new System.Drawing.Point(509, 329);
            this.lbPushing.Name = "lbPushiing";
            this.lbPushing.Size = new System.Drawing.Size(89, 23);
            this.lbPushing.TabIndex = 27;
            this.lbPushing.Text = "自动群发中...";
            this.lbPushing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPushing.Visible = false;
            // 
            // lbCopy
            // 
            this.lbCopy.Location = new System.Drawing.Point(600, 670);
            this.lbCopy.Text = "一键复制";
            this.lbCopy.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lbCopy.ForeColor = System.Drawing.Color.Red;
            this.lbCopy.BackColor = System.Drawing.Color.Transparent;
            this.lbCopy.Click += new System.EventHandler(this.LbCopy_Click);
            this.lbCopy.MouseLeave += new System.EventHandler(this.LbCopy_MouseLeave);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::demo2.Properties.Resources.MainFromBackGround;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbPushing);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.btRecharge);
            this.Controls.Add(this.web2);
            this.Controls.Add(this.web1);
            this.Controls.Add(this.lbShare);
            this.Controls.Add(this.lbTap);
            this.Controls.Add(this.lbLeftUseTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboxMusic);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btMin);
            this.Controls.Add(this.lbLeftTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbStage);
            this.Controls.Add(this.btPlannerDown);
            this.Controls.Add(this.lbJiHuaYuan);
            this.Controls.Add(this.LbQQ);
            this.Controls.Add(this.lbCopy);
            this.Controls.Add(this.tbPlanData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrom_FormClosed);
            this.Load += new System.EventHandler(this.MainFrom_Load);
            this.copyMenuItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected System.Windows.Forms.Label lbJiHuaYuan;
        protected System.Windows.Forms.Button btPlannerDown;
        protected System.Windows.Forms.Label lbStage;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Label lbLeftTime;
        protected System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader Number;
        private System.Windows.Forms.ColumnHeader column;
        private System.Windows.Forms.Button btMin;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox cboxMusic;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbLeftUseTime;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lbTap;
        protected System.Windows.Forms.Label lbShare;
        private System.Windows.Forms.Button btRecharge;
        protected demo2.Control_From.DoubleBufferPanel panel1;
        protected System.Windows.Forms.WebBrowser web1;
        private System.Windows.Forms.ToolStripMenuItem copy;
        private System.Windows.Forms.ToolStripMenuItem selectAll;
        private System.Windows.Forms.ContextMenuStrip copyMenuItem;
        protected System.Windows.Forms.Label lbTip;
        protected System.Windows.Forms.WebBrowser web2;
        protected System.Windows.Forms.Label lbPushing;
        protected System.Windows.Forms.Label LbQQ;
        protected System.Windows.Forms.TextBox tbPlanData;
        private System.Windows.Forms.Label lbCopy;
    }
}
