/*
 * A dashboard control whose queries all run from one timer tick after Load, not during
 * construction. Each section (customer counts, notice text, the two grids with visit counts)
 * either loads or hides itself depending on what FunctionParam.cusTabShow contains; deal counts
 * always load. Clicking or double-clicking a grid row writes the row's keys into the static
 * CFService.cf_seeid and CFService.cf_tid fields before any dialog opens, so those fields are
 * shared state between this control and the dialogs. When the customer dialog returns OK, the
 * row's notice status is updated and both grids are rebuilt. Titles gathered into
 * AlarmService.lstAlarm while the notice text loads decide whether FormAlarm is shown at the end
 * of the tick.
 */
namespace RaldeRa.Forms.Index
{
    using Com.KHSYS.AppCode.Common;
    using Com.KHSYS.AppCode.Customer;
    using Com.KHSYS.AppCode.Notice;
    using Com.KHSYS.AppCode.SeeCustomer;
    using Com.KHSYS.AppCode.SysParam;
    using Com.KHSYS.Forms.Customer;
    using Com.KHSYS.Forms.SeeCustomer;
    using Com.KHSYS.Forms.SysParam;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using ALNOVIK.AppCommons;
    using ALNOVIK.AppCommons.Common;
    using ALNOVIK.TService.AppCode.DAO;

    public partial class UCKHIndex : UserControl
    {
        public static FormIndex formIndex = null;

        #region Event Handlers

        private void UCKHIndex_SizeChanged(
            object sender,
            EventArgs e)
        {
            int offsetX;
            int offsetY;

            // The splitter is pinned to 210 on every resize. The width guard skips the
            // assignment while 210, the splitter and the second panel's minimum do not fit, for
            // example when minimized, because SplitContainer throws if the distance does not fit.
            if (this.splitContainer1.SplitterDistance != 210
                && this.splitContainer1.Width >= 210 + this.splitContainer1.SplitterWidth + this.splitContainer1.Panel2MinSize)
            {
                this.splitContainer1.SplitterDistance = 210;
            }
            // Centers panel5 horizontally within the width of the hidden, top-docked label1 while
            // keeping its current Y. For example, label1 at 700 and panel5 at 600 give offsetX =
            // 50; equal widths give 0.
            offsetX = (this.label1.Width - this.panel5.Width) / 2;
            offsetY = this.panel5.Location.Y;
            this.panel5.Location = new Point(offsetX, offsetY);
        }

        /// <summary>
        /// Shows a startup image if one exists, then arms the one-shot timer that performs all data
        /// loading.
        /// </summary>
        private void UCKHIndex_Load(object sender, EventArgs e)
        {
            // The image path is the application's startup folder formatted into a fixed pattern,
            // so it depends on where the executable runs from.
            string imagePath = string.Format(LookupText.StringLookup.JuxGFhoTj(3658), System.Windows.Forms.Application.StartupPath);
            if (File.Exists(imagePath))
            {
                this.picMain.Width = this.panel5.Width;
                // The picture box is widened to the panel first; Zoom sizing then scales the
                // loaded image inside it. Image.FromFile keeps the file open while the image is in
                // use.
                this.picMain.Image = Image.FromFile(imagePath);
            }
            else
            {
                // Without the file, the panel gets a white background and centered layout instead
                // of an image.
                this.panel5.BackgroundImageLayout = ImageLayout.Center;
                this.panel5.BackColor = Color.White;
            }
            
            // The data loading runs about 500 ms after Load, on the UI thread, because
            // tiModuleInit_Tick turns the timer off on its first tick.
            this.tiModuleInit.Interval = 500;
            this.tiModuleInit.Enabled = true;

        }

        /// <summary>
        /// Only a click on one named column of a data row reacts. Header clicks arrive with
        /// RowIndex -1 and are ignored by the first test.
        /// </summary>
        private void dgList_Notice_CellClick(object sender, DataGridViewCellEventArgs e) {
            DataGridView dgView = (DataGridView)sender;
            if (dgView == null) return;
            if ((e.RowIndex >= 0) && (e.ColumnIndex == dgView.Columns[LookupText.StringLookup.JuxGFhoTj(5646)].Index)) 
            {
               // Both static keys are set before FormSeeCustomer is created, so they hold this
               // row's values while the dialog is open.
               CFService.cf_seeid = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(5666)].Value.ToString();
               CFService.cf_tid = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(5680)].Value.ToString();
                FormSeeCustomer f = new FormSeeCustomer();
                // Any result other than OK leaves the notice status and both grids unchanged.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The filter is built from the clicked row before the grids are reloaded,
                    // because the reload clears and rebinds the grid and the row would no longer
                    // be valid.
                    string where = string.Format(LookupText.StringLookup.JuxGFhoTj(5690), dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(5720)].Value.ToString());
                    NoticeService service = new NoticeService();
                    service.UpdateNoticeStat(LookupText.StringLookup.JuxGFhoTj(5738), where);
                    service = null;
                    // Both grids are rebuilt, so the status change shows in the notice list and in
                    // the visit list.
                    this.LoadTodayNotices();
                    this.getvisitList();
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here on both outcomes.
                f.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking a notice cell reuses ShowCustomer with the same arguments, so the column
        /// named there must also exist in the notice grid.
        /// </summary>
        private void dgList_Notice_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
            this.ShowCustomer(sender, e);
        }

        //绘制行号
        private void dgList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // Both grids share this handler; the helper receives whichever grid raised the paint
            // event.
            WinControl.SetDataGridViewPostPaint((DataGridView)sender, e);
        }
        #endregion

        #region Utility methods

        /// <summary>
        /// Fills the five customer count labels from CFService.GetCounts, one query per date
        /// window, reusing one service instance.
        /// </summary>
        private void LoadCustomerStats()
        {
            string where = "";
            CFService service = new CFService();
            where = LookupText.StringLookup.JuxGFhoTj(3692) + DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(3730)) + LookupText.StringLookup.JuxGFhoTj(3754) + DateTime.Now.AddDays(1).ToString(LookupText.StringLookup.JuxGFhoTj(3772)) + LookupText.StringLookup.JuxGFhoTj(3796);
            // First window runs from today to tomorrow; for day D the two formatted dates are D
            // and D+1.
            this.customerCount1.Text = service.GetCounts(where);

            where = LookupText.StringLookup.JuxGFhoTj(3802) + DateTime.Now.AddDays(-1).ToString(LookupText.StringLookup.JuxGFhoTj(3840)) + LookupText.StringLookup.JuxGFhoTj(3864) + DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(3882)) + LookupText.StringLookup.JuxGFhoTj(3906);
            // Second window runs from yesterday to today, D-1 to D.
            this.customerCount2.Text = service.GetCounts(where);

            where = string.Format(LookupText.StringLookup.JuxGFhoTj(3912), DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(3984)), DateTime.Now.AddMonths(1).ToString(LookupText.StringLookup.JuxGFhoTj(4008)));
            // Third window runs from today to one month ahead, with both dates passed through a
            // single format pattern.
            this.customerCount3.Text = service.GetCounts(where);

            where = LookupText.StringLookup.JuxGFhoTj(4032) + DateTime.Now.AddMonths(-1).ToString(LookupText.StringLookup.JuxGFhoTj(4070)) + LookupText.StringLookup.JuxGFhoTj(4094) + DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(4112)) + LookupText.StringLookup.JuxGFhoTj(4136);
            // Fourth window runs from one month back to today.
            this.customerCount4.Text = service.GetCounts(where);

            where = LookupText.StringLookup.JuxGFhoTj(4142);
            // The fifth count uses a fixed filter with no date part. Whatever string GetCounts
            // returns is shown as is.
            this.customerCount5.Text = service.GetCounts(where);
            service = null;
        }

        /// <summary>
        /// Builds the numbered notice text and, when isAlarm is set, collects each notice title for
        /// the alarm form.
        /// </summary>
        private void LoadNoticeText()
        {
            // This initial text stays in the box when the query returns null or no rows.
            this.noticeText.Text = LookupText.StringLookup.JuxGFhoTj(4152);
            NoticeService service = new NoticeService();
            string where = string.Empty;
            // The filter text depends on the configured database kind, compared after lowercasing
            // and trimming.
            if (ExecuteData.database.ToLower().Trim().Equals(LookupText.StringLookup.JuxGFhoTj(4160)))
            {
                where = LookupText.StringLookup.JuxGFhoTj(4186) + DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(4192)) + LookupText.StringLookup.JuxGFhoTj(4234);
            }
            else
            {
                where = LookupText.StringLookup.JuxGFhoTj(4504) + DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(4510)) + LookupText.StringLookup.JuxGFhoTj(4552);
            }
            DataTable dt = service.GetNoticeList(where);
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Numbers 1 to 9 get a fixed prefix string; from 10 on the number is used as
                    // is.
                    string number = (i + 1).ToString();
                    if (number.Length == 1)
                    {
                        number = LookupText.StringLookup.JuxGFhoTj(4852) + number;
                    }
                    string kind;
                    string type = dt.Rows[i][LookupText.StringLookup.JuxGFhoTj(4870)].ToString();
                    string title = dt.Rows[i][LookupText.StringLookup.JuxGFhoTj(4886)].ToString();
                    // Each title is appended every time this runs; this method never clears the
                    // list, so repeated calls add the same titles again.
                    if (this.isAlarm)
                    {
                        AlarmService.lstAlarm.Add(title);
                    }
                    // The type-to-index map is built lazily and only once, then kept in the shared
                    // LookupTables.NoticeTypeIndex, so every later call and every other user of that
                    // table sees the same nine keys. Because it is a Dictionary, adding a
                    // duplicate key here would throw on first use.
                    if (LookupTables.NoticeTypeIndex == null)
                    {
                        Dictionary<string, int> typeMap = new Dictionary<string, int>(9);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4916), 0);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4934), 1);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4950), 2);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4960), 3);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4972), 4);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(4988), 5);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(5004), 6);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(5016), 7);
                        typeMap.Add(LookupText.StringLookup.JuxGFhoTj(5032), 8);
                        LookupTables.NoticeTypeIndex = typeMap;
                    }
                    int typeIndex;
                    // A type found in the map is turned into its index, and the index picks the
                    // label text.
                    if (LookupTables.NoticeTypeIndex.TryGetValue(type, out typeIndex))
                    {
                        switch (typeIndex)
                        {
                            case 0:
                                kind = LookupText.StringLookup.JuxGFhoTj(5046);
                                break;
                            case 1:
                                kind = LookupText.StringLookup.JuxGFhoTj(5058);
                                break;
                            case 2:
                                kind = LookupText.StringLookup.JuxGFhoTj(5070);
                                break;
                            case 3:
                                kind = LookupText.StringLookup.JuxGFhoTj(5082);
                                break;
                            case 4:
                                kind = LookupText.StringLookup.JuxGFhoTj(5094);
                                break;
                            case 5:
                                kind = LookupText.StringLookup.JuxGFhoTj(5106);
                                break;
                            case 6:
                                kind = LookupText.StringLookup.JuxGFhoTj(5118);
                                break;
                            case 7:
                                kind = LookupText.StringLookup.JuxGFhoTj(5130);
                                break;
                            // Index 8, the ninth key, has no case of its own and lands here, as
                            // would any other index.
                            default:
                                kind = LookupText.StringLookup.JuxGFhoTj(5142);
                                break;
                        }
                    }
                    else if (type.ToLower().IndexOf(LookupText.StringLookup.JuxGFhoTj(5156)) >= 0)
                    {
                        kind = LookupText.StringLookup.JuxGFhoTj(5164);
                    }
                    else
                    {
                        kind = LookupText.StringLookup.JuxGFhoTj(5176);
                    }
                    // Each line joins the padded number, the kind label and the title through one
                    // format pattern.
                    sb.Append(string.Format(LookupText.StringLookup.JuxGFhoTj(5188), number, kind, title));
                }
                // The header text is added in front only once all rows are built, replacing the
                // initial text.
                this.noticeText.Text = LookupText.StringLookup.JuxGFhoTj(5228) + sb.ToString();
                sb = null;
                dt.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds the notice grid from scratch: parameter lookup, rebinding, then columns added
        /// by hand.
        /// </summary>
        private void LoadTodayNotices()
        {
            SysParamService paramService = new SysParamService();
            // A system parameter is read first and passed into the notice query below.
            string param = paramService.GetParamInfo(LookupText.StringLookup.JuxGFhoTj(5304), LookupText.StringLookup.JuxGFhoTj(5320));
            paramService = null;
            // Paging is turned off in the shared FunctionParam state before the query, so it stays
            // off for whatever reads that flag afterwards.
            FunctionParam.pageEnable = false;
            // Columns are cleared, automatic column creation is off and the old source is dropped
            // before rebinding, so each reload shows only the columns added below and never
            // duplicates them.
            this.dgList_Notice.Columns.Clear();
            this.dgList_Notice.AutoGenerateColumns = false;
            this.dgList_Notice.DataSource = null;
            string where = LookupText.StringLookup.JuxGFhoTj(5364);
            NoticeService service = new NoticeService();
            // The query takes the filter, the current user name, the parameter read above and one
            // more fixed argument.
            this.dgList_Notice.DataSource = service.GetNotice_TodaySee(where, FunctionParam.UserName, param, LookupText.StringLookup.JuxGFhoTj(5374));
            service = null;
            WinControl.SetDataGridViewStyle(this.dgList_Notice);
            // Columns are added after binding. Their names must match the names that the click
            // handlers look up by name.
            WinControl.AddImageColumn(LookupText.StringLookup.JuxGFhoTj(5384), this.dgList_Notice, "", LookupText.StringLookup.JuxGFhoTj(5404), RaldeRa.Properties.Resources.c1ARYLptLJ(), 35, true);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5412), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5422), LookupText.StringLookup.JuxGFhoTj(5432), 0, false);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5442), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5460), LookupText.StringLookup.JuxGFhoTj(5478), 0, false);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5496), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5508), LookupText.StringLookup.JuxGFhoTj(5520), 100, true, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5532), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5544), LookupText.StringLookup.JuxGFhoTj(5556), 100, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5568), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5580), LookupText.StringLookup.JuxGFhoTj(5592), 100, true, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5604), this.dgList_Notice, LookupText.StringLookup.JuxGFhoTj(5618), LookupText.StringLookup.JuxGFhoTj(5632), 0, false);
            WinControl.SetDataGridViewColumnSortMode(this.dgList_Notice);
        }

        /// <summary>
        /// 获取回访列表
        /// </summary>
        private void getvisitList() {
            // Same rebuild order as LoadTodayNotices: clear columns, disable automatic columns,
            // drop the source, bind, then add columns.
            this.dgList_Visit.Columns.Clear();
            this.dgList_Visit.AutoGenerateColumns = false;
            this.dgList_Visit.DataSource = null;
            // Both placeholders in the filter are today's date, in two different formats.
            string otherwhere = string.Format(LookupText.StringLookup.JuxGFhoTj(5746), DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(5816)), DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(5840)));
            SeeService service = new SeeService();
            // The visit list is bound with the formatted filter and a literal 0 as second
            // argument.
            this.dgList_Visit.DataSource = service.GetSeeList(otherwhere, 0);
            service = null;
            WinControl.SetDataGridViewStyle(this.dgList_Visit);
            // Two image columns come first; their names are what the click handler compares
            // against to choose the review action or the customer dialog.
            WinControl.AddImageColumn(LookupText.StringLookup.JuxGFhoTj(5882), this.dgList_Visit, "", LookupText.StringLookup.JuxGFhoTj(5908), RaldeRa.Properties.Resources.EcdLGAAgl(), 35, false);
            WinControl.AddImageColumn(LookupText.StringLookup.JuxGFhoTj(5916), this.dgList_Visit, "", LookupText.StringLookup.JuxGFhoTj(5936), RaldeRa.Properties.Resources.c1ARYLptLJ(), 35, true);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5944), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(5954), LookupText.StringLookup.JuxGFhoTj(5964), 0, false);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(5974), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(5988), LookupText.StringLookup.JuxGFhoTj(6002), 0, false);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6016), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6034), LookupText.StringLookup.JuxGFhoTj(6052), 0, false);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6070), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6088), LookupText.StringLookup.JuxGFhoTj(6096), 120, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6114), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6134), LookupText.StringLookup.JuxGFhoTj(6146), 80, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6166), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6178), LookupText.StringLookup.JuxGFhoTj(6188), 100, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6200), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6216), LookupText.StringLookup.JuxGFhoTj(6244), 100, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6260), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6274), LookupText.StringLookup.JuxGFhoTj(6282), 300, false, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6296), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6308), LookupText.StringLookup.JuxGFhoTj(6320), 100, true, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.AddTextBoxColumn(LookupText.StringLookup.JuxGFhoTj(6332), this.dgList_Visit, LookupText.StringLookup.JuxGFhoTj(6350), LookupText.StringLookup.JuxGFhoTj(6362), 80, true, DataGridViewAutoSizeColumnMode.NotSet);
            WinControl.SetDataGridViewColumnSortMode(this.dgList_Visit);
        }

        // 单击显示客户详情
        private void dgList_Visit_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgView = (DataGridView)sender;
            if (dgView == null) return;

            if ((e.RowIndex >= 0))
            {
                // Any click on a data row, in any column, sets both static keys from the
                // underlying DataRow. The cast to DataRowView holds when the bound source is a
                // DataTable or DataView.
                CFService.cf_seeid = ((DataRowView)dgView.Rows[e.RowIndex].DataBoundItem).Row[LookupText.StringLookup.JuxGFhoTj(6380)].ToString();
                CFService.cf_tid = ((DataRowView)dgView.Rows[e.RowIndex].DataBoundItem).Row[LookupText.StringLookup.JuxGFhoTj(6394)].ToString();
            }

            // The first named column opens the review form, but only after the permission check
            // below.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == dgView.Columns[LookupText.StringLookup.JuxGFhoTj(6404)].Index))
            {
                string snick = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6430)].Value.ToString();
                // Allowed when the user has one fixed role, or when the row's author differs from
                // the current user and the user's right types contain a fixed marker. A user
                // reviewing their own row needs the role.
                if (FunctionParam.userEntity.UserRole.Equals(LookupText.StringLookup.JuxGFhoTj(6446)) || (!snick.Equals(FunctionParam.userEntity.UserName) && FunctionParam.userEntity.Righttype.Contains(LookupText.StringLookup.JuxGFhoTj(6452))))
                {
                    FormReview f = new FormReview();
                    f.customer = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6460)].Value.ToString();
                    f.snick = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6472)].Value.ToString();
                    f.seecontent = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6484)].Value.ToString();
                    f.seedate = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6498)].Value.ToString();
                    f.mainkey = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6516)].Value.ToString();
                    // The review form receives five values from the row and is shown modally;
                    // nothing is reloaded afterwards.
                    f.ShowDialog();
                    f.Dispose();
                }
                else
                {
                    // Users who fail the check get a warning box and no form opens.
                    MessageBox.Show(LookupText.StringLookup.JuxGFhoTj(6534), LookupText.StringLookup.JuxGFhoTj(6562), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if ((e.RowIndex >= 0) && (e.ColumnIndex == dgView.Columns[LookupText.StringLookup.JuxGFhoTj(6570)].Index))
            {
                // The second named column sets cf_seeid again from a row cell, over the value set
                // at the top, then follows the same OK, update and reload path as the notice grid.
                CFService.cf_seeid = dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6590)].Value.ToString();
                FormSeeCustomer f = new FormSeeCustomer();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The filter is built from the row before the grids are reloaded, since the
                    // reload rebinds the grid.
                    string where = string.Format(LookupText.StringLookup.JuxGFhoTj(6604), dgView.Rows[e.RowIndex].Cells[LookupText.StringLookup.JuxGFhoTj(6634)].Value.ToString());
                    NoticeService service = new NoticeService();
                    service.UpdateNoticeStat(LookupText.StringLookup.JuxGFhoTj(6652), where);
                    service = null;
                    this.LoadTodayNotices();
                    this.getvisitList();
                }
                f.Dispose();
            }
        }

        /// <summary>
        /// 查看客户详情
        /// </summary>
        private void ShowCustomer(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgView = (DataGridView)sender;

            // Runs only for one named column of a data row; that column must exist in whichever
            // grid raised the event.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == dgView.Columns[LookupText.StringLookup.JuxGFhoTj(6660)].Index))
            {
                // Keys come from the bound DataRow rather than the displayed cells, so hidden or
                // zero-width columns do not matter here.
                CFService.cf_tid = ((DataRowView)dgView.Rows[e.RowIndex].DataBoundItem).Row[LookupText.StringLookup.JuxGFhoTj(6672)].ToString();
                CFService.cf_seeid = ((DataRowView)dgView.Rows[e.RowIndex].DataBoundItem).Row[LookupText.StringLookup.JuxGFhoTj(6682)].ToString();
                FormShow f = new FormShow();
                // FormShow.act is static and set before ShowDialog, so the form sees it while it
                // is open.
                FormShow.act = LookupText.StringLookup.JuxGFhoTj(6696);
                f.ShowDialog();
                f.Dispose();
                f = null;
            }
        }

        #region 业务统计

        /// <summary>
        /// Fills the three visit count labels for the current user over three date windows.
        /// </summary>
        private void GetMyCustomerList() {
            string where = string.Format(LookupText.StringLookup.JuxGFhoTj(6708), FunctionParam.UserName);
            // When the user name equals Memberid, the per-user filter is replaced by a fixed one.
            if (FunctionParam.UserName.Equals(FunctionParam.Memberid)) where = LookupText.StringLookup.JuxGFhoTj(6744);

            string _firstDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6754));
            string _lastDay = DateTime.Now.AddDays(1).ToString(LookupText.StringLookup.JuxGFhoTj(6778));
            // Today to tomorrow, D to D+1.
            this.visitCount1.Text = this.StatCustomerList(where, _firstDay, _lastDay);

            _firstDay = DateTime.Now.AddDays(-1).ToString(LookupText.StringLookup.JuxGFhoTj(6802));
            _lastDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6826));
            // Yesterday to today, D-1 to D.
            this.visitCount2.Text = this.StatCustomerList(where, _firstDay, _lastDay);
            _firstDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6850));
            _lastDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6874));
            // Both bounds come from today, formatted with two different patterns.
            this.visitCount3.Text = this.StatCustomerList(where, _firstDay, _lastDay);
        }

        /// <summary>
        /// Sums one numeric column over all returned rows and returns the total as text.
        /// </summary>
        private string StatCustomerList(string where, string t_start, string t_end)
        {
            string result = "";
            StaticCustomer idao = new StaticCustomer();
            DataTable dt = idao.StaticVisitList(where, t_start, t_end);
            idao = null;
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                double allcount = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string countstr = dt.Rows[i][LookupText.StringLookup.JuxGFhoTj(6898)].ToString();
                    // A value is added only when it passes the numeric test after one substring is
                    // removed. For rows "3", "x" and "2", where "x" fails the test, the total is
                    // 5.
                    if (QCommon.IsNumeric(countstr.Replace(LookupText.StringLookup.JuxGFhoTj(6914), "")))
                    {
                        allcount += double.Parse(countstr);
                    }
                }
                // A null or empty table returns "", which blanks the label; rows that are all
                // non-numeric return "0".
                result = allcount.ToString();
                dt.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Fills the two deal labels for today, with the same user filter rule as
        /// GetMyCustomerList.
        /// </summary>
        private void GetDealStats()
        {
            string where = string.Format(LookupText.StringLookup.JuxGFhoTj(6920), FunctionParam.UserName);
            if (FunctionParam.UserName.Equals(FunctionParam.Memberid))
            {
                where = LookupText.StringLookup.JuxGFhoTj(6956);
            }
            string _firstDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6966));
            // Both bounds come from today, formatted with two different patterns.
            string _lastDay = DateTime.Now.ToString(LookupText.StringLookup.JuxGFhoTj(6990));
            this.StatDealList(where, _firstDay, _lastDay);
        }

        /// <summary>
        /// Sums two numeric columns separately and writes the totals straight into dealCount1 and
        /// dealCount2; the returned string stays empty.
        /// </summary>
        private string StatDealList(string where, string t_start, string t_end)
        {
            string result = "";
            StaticCustomer idao = new StaticCustomer();
            DataTable dt = idao.StaticCJList(where, t_start, t_end);
            idao = null;
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                double allcount1 = 0;
                double allcount2 = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string countstr1 = dt.Rows[i][LookupText.StringLookup.JuxGFhoTj(7014)].ToString();
                    string countstr2 = dt.Rows[i][LookupText.StringLookup.JuxGFhoTj(7028)].ToString();
                    // Each column is tested on its own, so a non-numeric value in one column does
                    // not keep the other column's value from being added.
                    if (QCommon.IsNumeric(countstr1.Replace(LookupText.StringLookup.JuxGFhoTj(7042), "")))
                    {
                        allcount1 += double.Parse(countstr1);
                    }
                    if (QCommon.IsNumeric(countstr2.Replace(LookupText.StringLookup.JuxGFhoTj(7048), "")))
                    {
                        allcount2 += double.Parse(countstr2);
                    }
                }
                // The labels change only when rows came back; otherwise they keep their earlier
                // text.
                this.dealCount1.Text = allcount1.ToString();
                this.dealCount2.Text = allcount2.ToString();
                dt.Dispose();
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Runs the whole deferred load once.
        /// </summary>
        private void tiModuleInit_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first keeps the handler from running again every 500 ms.
            this.tiModuleInit.Enabled = false;
            if (FunctionParam.cusTabShow.Contains(LookupText.StringLookup.JuxGFhoTj(7054)))
            {
                this.LoadCustomerStats();
            }
            else
            {
                // When the flag is missing, the panel and its title panel are hidden and no query
                // runs.
                this.panelCustomer.Visible = this.customerTitlePanel.Visible = false;
            }
            if (FunctionParam.cusTabShow.Contains(LookupText.StringLookup.JuxGFhoTj(7072)))
            {
                this.LoadNoticeText();
            }
            else
            {
                // When the flag is missing, the notice text panel and its heading label are
                // hidden, and no alarm titles are collected.
                this.panelList.Visible = this.noticeLabel.Visible = false;
            }
            if (FunctionParam.cusTabShow.Contains(LookupText.StringLookup.JuxGFhoTj(7098)))
            {
                // Both grids and the visit counts load only when this flag is present.
                this.LoadTodayNotices();
                this.getvisitList();
                this.GetMyCustomerList();
            }
            else
            {
                // Hides the visit count panel, its title panel and label, and the right-hand grid
                // column.
                this.panelVisit.Visible = this.visitTitlePanel.Visible = this.panelVisitList.Visible = this.visitTitle.Visible = false;
            }
            // Deal counts load regardless of the flags.
            this.GetDealStats();
            // This check must come after LoadNoticeText, the only shown code that adds to the
            // list. The alarm form opens modeless, so the tick returns at once.
            if (AlarmService.lstAlarm.Count > 0)
            {
                FormAlarm f = new FormAlarm();
                f.Show();
            }
        }

        #endregion
    }
}
