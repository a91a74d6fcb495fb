/*
 * Loads a spreadsheet of contacts, lets the user map each spreadsheet column to a contact field
 * through a one-row grid of combo boxes above the data grid, tick the rows to import, and then
 * imports them. btnSelectFile_Click fills import_dt from BLL.ContactBLL.SelectInputByPath and
 * builds both grids from it. dgvGroup_CellValueChanged keeps the field choices distinct and sets
 * flag when a column is mapped to "分组". A left press on btnSave calls list() to build the field
 * list and the trimmed rows; with flag set it imports directly, otherwise a menu of groups appears
 * and DropClick imports into the chosen group. Both import paths animate the progress bar, split
 * the "+"-separated result of InputAll into counts, show a message and close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace VIP_Manage.Contact
{
    public partial class frmContactInto : ParentForm
    {
        #region 成员变量

        /// <summary>
        /// Recomputed on every mapping change; btnSave_MouseDown reads it to choose between
        /// importing directly and showing the group menu.
        /// </summary>
        bool flag = false;//表示导入时有没有分组   true:有   false：没有

        /// <summary>
        /// Index 0 holds one table per spreadsheet column, whose rows carry "column" (a field
        /// choice) and "show"; index 1 holds the rows bound to dgvPrivate. list() deletes unticked
        /// rows from index 1 in place.
        /// </summary>
        List<DataSet> import_dt = null;
        /// <summary>
        /// Set by list() to the number of rows kept; both import paths count the progress loop up
        /// to it and show it in label5.
        /// </summary>
        int people = 0;  //进度条总数
        /// <summary>
        /// Set in btnSelectFile_Click to the row count of the loaded data table.
        /// </summary>
        int count = 0;  //总人数

        #endregion

        #region 构造方法

        //构造函数
        public frmContactInto()
        {
            InitializeComponent();
        }

        #endregion

        #region frmContactInto窗体事件

        //当窗体加载的时候
        private void frmContactInto_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 底部按钮（全选，全不选，反选）的事件

        /// <summary>
        /// dgvPrivate is read-only, so a click in column 0 toggles the tick here. Ticks are stored
        /// as the strings "True" and "False", and every other method compares ToString() against
        /// those strings.
        /// </summary>
        private void dgvPrivate_Click(object sender, EventArgs e)
        {
            //如果没有 选中任何行,则返回
            if (this.dgvPrivate.CurrentCell == null)
            {
                return;
            }
            //选中一行，改变该行状态


            if (this.dgvPrivate.CurrentCell.ColumnIndex == 0)
            {
                // A null value counts as unticked, so a row that was never clicked becomes "True"
                // on its first click.
                if (this.dgvPrivate.Rows[this.dgvPrivate.CurrentCell.RowIndex].Cells["xuanze"].Value == null
                    || this.dgvPrivate.Rows[this.dgvPrivate.CurrentCell.RowIndex].Cells["xuanze"].Value.ToString() == "False")
                {
                    this.dgvPrivate.Rows[this.dgvPrivate.CurrentCell.RowIndex].Cells["xuanze"].Value = "True";
                }
                else if (this.dgvPrivate.Rows[this.dgvPrivate.CurrentCell.RowIndex].Cells["xuanze"].Value.ToString() == "True")
                {
                    this.dgvPrivate.Rows[this.dgvPrivate.CurrentCell.RowIndex].Cells["xuanze"].Value = "False";
                }
                // Moves the selection to column 1, which needs at least one bound data column
                // after xuanze.
                this.dgvPrivate.CurrentRow.Cells[1].Selected = true;
            }
        }

        //当点击全选的时候
        private void lbtnSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Written as the string "True" to match what the toggle and list() compare against.
            for (int i = 0; i < dgvPrivate.Rows.Count; i++)
            {
                //将选择框设为true
                dgvPrivate.Rows[i].Cells["xuanze"].Value = "True";
            }
        }

        //当点击全不选时
        private void lbtnCancelAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            for (int i = 0; i < dgvPrivate.Rows.Count; i++)
            {
                //将选择框设为fasle
                dgvPrivate.Rows[i].Cells["xuanze"].Value = "False";
            }
        }

        //当点击反选时
        private void lbtnOppositeSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // null goes to "True", "True" goes to "False", and any other value goes to "True".
            for (int i = 0; i < dgvPrivate.Rows.Count; i++)
            {
                if (dgvPrivate.Rows[i].Cells["xuanze"].Value != null)
                {
                    //如果当前是 选择就设置成为不选；
                    if (dgvPrivate.Rows[i].Cells["xuanze"].Value.ToString() == "True")
                    {
                        dgvPrivate.Rows[i].Cells["xuanze"].Value = "False";
                    }
                    else
                    {
                        dgvPrivate.Rows[i].Cells["xuanze"].Value = "True";
                    }
                }
                else
                {
                    //如果当前是 不选就设置成为选择；
                    dgvPrivate.Rows[i].Cells["xuanze"].Value = "True";
                }
            }
        }

        #endregion

        #region 底部按钮（选择文件，导入数据）的事件
        
        //当点击 选择导入文件的时候
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = "";
                openFileDialog1.Multiselect = false;
                // Only .xls files are offered.
                openFileDialog1.Filter = "MS-Word Files (*.xls) | *.xls";
                openFileDialog1.FileName = "";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog1.FileName;
                }
                else
                {
                    return;
                }

                //获取得到excel 中的信息
                import_dt = BLL.ContactBLL.SelectInputByPath(filePath);
                // A null result is taken to mean the workbook is still open elsewhere, as the
                // message tells the user.
                if (import_dt == null)
                {
                    MessageBox.Show("请先关闭你所要导入的Excel！");
                    return;
                }

                #region 初始化dataGridView
                //将dgv1 中的Combox 都清空
                int len = dgvGroup.Columns.Count - 1;
                // Removes every combo column left from an earlier load while keeping column 0, the
                // "选择：" label. Index 1 is removed each time because the remaining columns shift
                // left; with 4 columns, len is 3 and three removals leave one.
                for (int i = len; i > 0; i--)
                {
                    dgvGroup.Columns.RemoveAt(1);
                }

                // Unbinds the old data before the mapping row is rebuilt.
                dgvPrivate.DataSource = null;

                //添加一行，用作Combox
                dgvGroup.Rows.Clear();
                // The single row holds the label in cell 0 and one field choice per spreadsheet
                // column after it.
                dgvGroup.Rows.Add();

                DataGridViewComboBoxColumn boxCell = null;

                dgvGroup.Rows[0].Cells[0].Value = "选择：";
                dgvGroup.Rows[0].Cells[0].Selected = false;

                string allText = "";        //用于判断所选的列

                // Table i of import_dt[0] becomes combo column i+1, so the choice for data column
                // i sits at cell i+1. Each table row adds an option, and a row whose "show" is "1"
                // becomes the preselected value; if several rows have it, the last one wins.
                for (int i = 0; i < import_dt[0].Tables.Count; i++)
                {
                    boxCell = new DataGridViewComboBoxColumn();
                    for (int j = 0; j < import_dt[0].Tables[i].Rows.Count; j++)
                    {
                        boxCell.Items.Add(import_dt[0].Tables[i].Rows[j]["column"].ToString());
                        if (import_dt[0].Tables[i].Rows[j]["show"].ToString() == "1")
                        {
                            allText = import_dt[0].Tables[i].Rows[j]["column"].ToString();
                        }
                    }
                    dgvGroup.Columns.Add(boxCell);

                    //添加 combox选择项
                    if (string.IsNullOrEmpty(allText))
                    {
                        // The cell is selected before its value is set because setting the value
                        // raises dgvGroup_CellValueChanged, which treats SelectedCells[0] as the
                        // changed cell. With MultiSelect off, this is the only selected cell.
                        dgvGroup.Rows[0].Cells[i + 1].Selected = true;
                        dgvGroup.Rows[0].Cells[i + 1].Value = "不导入";
                    }
                    else
                    {
                        dgvGroup.Rows[0].Cells[i + 1].Selected = true;
                        dgvGroup.Rows[0].Cells[i + 1].Value = allText;
                        // Cleared so the next column does not inherit this default.
                        allText = "";
                    }
                }
                #endregion

                // dgvPrivate shows xuanze as column 0 followed by the bound data columns.
                dgvPrivate.DataSource = import_dt[1].Tables[0];  //dt.Tables[0]:dataGridView上面显示的数据   表格
                count = import_dt[1].Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //排序列
        private void dgvGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //如果这一列的选择项 被选择了其他列，就将这列的选择项改变为"不导入"
            for (int i = 1; i < dgvGroup.Columns.Count; i++)
            {
                if (dgvPrivate.Rows == null)
                {
                    continue;
                }
                else
                {
                    // Any number of columns may be "不导入", so they are never treated as conflicts.
                    if (dgvGroup.Rows[0].Cells[i].Value.Equals("不导入"))
                    {
                        continue;
                    }
                    else
                    {
                        // When another column already holds the value just chosen, the changed
                        // cell is reset to "不导入". That reset raises this event again, and the new
                        // value is skipped above. Example: column 2 holds "姓名" and the user picks
                        // "姓名" in column 3, so column 3 becomes "不导入".
                        if (dgvGroup.Rows[0].Cells[i].Value.Equals(dgvGroup.SelectedCells[0].Value) && dgvGroup.SelectedCells[0].ColumnIndex != i)
                        {
                            dgvGroup.SelectedCells[0].Value = "不导入";
                        }
                    }
                }
            }

            #region 判断是否选择了分组列
            // flag becomes true as soon as any column is mapped to "分组". The loop reaches
            // Columns.Count only when none is, and then flag is cleared.
            int i2 = 1;
            for (i2 = 1; i2 < dgvGroup.Columns.Count; i2++)
            {
                if (dgvGroup.Rows[0].Cells[i2].Value.Equals("分组"))
                {
                    flag = true;
                    break;
                }
            }
            if (i2 == dgvGroup.Columns.Count)
            {
                flag = false;
            }
            #endregion
        }

        //当点击导入按钮的事件
        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region 处理 导入时出现的鼠标右键按钮

        //处理 导入时出现的鼠标右键按钮
        private void btnSave_MouseDown(object sender, MouseEventArgs e)
        {
            //单击导入数据
            if (e.Button == MouseButtons.Left)
            {
                // With no loaded rows, the press does nothing.
                if (dgvPrivate.Rows.Count > 0)
                {
                    if (flag == true)
                    {
                        // list() has already shown its own message when it returns null, so this
                        // only stops.
                        List<DataSet> dt_import = list();
                        if (dt_import == null)
                        {
                            return;
                        }

                        #region 进度条设置
                        panel2.Visible = true;//显示进度
                        int j = 0; //进度条初始化
                        // The result becomes the bar's Maximum; the second loop below fills the
                        // bar up to it.
                        int product = PublicMethods.Progress_Bar.GetPress_Bar_Value(people); //获取进度条总数

                        label3.Text = "0";
                        // label3 holds the running count and label5 shows "/total" beside it.
                        label5.Text = "/" + people;

                        label5.Location = new Point(label3.Location.X + label5.Width, label3.Location.Y);
                        this.tbaProgress.Maximum = product;

                        // Counts from 0 to people in 20 ms steps before InputAll is called, so
                        // people = 50 takes about one second. DoEvents lets the form repaint
                        // between the sleeps on the UI thread.
                        for (int i = 0; i <= people; i++)
                        {
                            tbaProgress.Value = j;

                            label3.Text = j.ToString();
                            label5.Location = new Point(label3.Location.X + label5.Width, label3.Location.Y);

                            Application.DoEvents();
                            j++;
                            System.Threading.Thread.Sleep(20);
                        }
                        label3.Text = "数据验证中。。。";
                        label5.Visible = false;
                        Application.DoEvents();

                        #endregion

                        // The returned string is split on '+' below into four counts.
                        string str = BLL.ContactBLL.InputAll(dt_import);
                        System.Threading.Thread.Sleep(2000);

                        //重新设置通讯录初始化的数据
                        BLL.ContactBLL.SelectInitAll();

                        // After the import, fills the bar from the current j up to product.
                        for (int i = j; i <= product; i++)
                        {
                            tbaProgress.Value = j;
                            Application.DoEvents();
                            j++;
                            System.Threading.Thread.Sleep(20);
                        }


                        string[] sArray = str.Split('+');//分割str

                        // The first count minus the other three. For "10+1+2+0", num is 7, but the
                        // duplicate message is shown because sArray[2] is "2".
                        int num = int.Parse(sArray[0]) - int.Parse(sArray[1]) - int.Parse(sArray[2]) - int.Parse(sArray[3]);//合计

                        // The capacity message takes precedence over the duplicate message, and
                        // the success count appears only when both counts are "0".
                        if (sArray[3] != "0")
                        {
                            MessageBox.Show("当前名片位已满，有" + sArray[3] + "条记录未能添加！请联系客服增加名片位。客服电话：4000000000！\n用了人脉通讯录，成功不再遥远！");
                        }
                        else if (sArray[2] != "0")
                        {
                            MessageBox.Show("有" + sArray[2] + "条重复联系人信息未能导入！\n用了人脉通讯录，成功不再遥远！");
                        }
                        else
                        {
                            MessageBox.Show("成功导入" + num + "位好友！\n用了人脉通讯录，成功不再遥远！");
                        }

                        this.Close();
                    }
                    else
                    {
                        // With no group column, the group menu is rebuilt and shown near the
                        // form's lower right, 70 pixels above its bottom edge.
                        this.RightMenu(sender, e);
                        //单击导入数据，出现复选框
                        this.btnSave.ContextMenuStrip = this.contextMenuStrip1;
                        this.contextMenuStrip1.Show(this.Location.X + this.Width, this.Location.Y + this.Height - 70);

                        // Detached again so that a later right click on btnSave does not open the
                        // menu.
                        this.btnSave.ContextMenuStrip = null;
                    }
                }
            }
        }

        //创建复选框
        private void RightMenu(object sender, EventArgs e)
        {
            contextMenuStrip1.Items.Clear();      //清空复选框中的内容
            // Groups with a negative COG_Id are left out. Each item keeps the id in Name, but
            // DropClick passes only Text.
            DataTable table = BLL.GroupBLL.SelectAll();        //请求所有分组
            ToolStripMenuItem item = null;        //必要项：1、分组名称（text）2、分组Id（Name）3、触发事件 
            foreach (DataRow dr in table.Rows)      //复选框中值填充
            {
                if (int.Parse(dr["COG_Id"].ToString()) < 0)
                {
                    continue;
                }

                item = new ToolStripMenuItem();
                item.Text = dr["COG_Name"].ToString();
                item.Name = dr["COG_Id"].ToString();
                item.Click += new EventHandler(DropClick);       //添加动作
                item.Enabled = true;
                contextMenuStrip1.Items.Add(item);//将值添的到复选框中
            }
        }

        //点击导入到分组
        private void DropClick(object sender, EventArgs e)
        {
            // sender is the clicked menu item, and its Text, the group name, is handed to
            // InputAll.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            List<DataSet> dt_import = list();
            if (dt_import == null)
            {
                return;
            }

            #region 进度条设置
            panel2.Visible = true;//显示进度

            int j = 0; //进度条初始化
            int product = PublicMethods.Progress_Bar.GetPress_Bar_Value(people); //获取进度条总数

            label3.Text = "0";
            label5.Text = "/" + people;

            this.tbaProgress.Maximum = product;

            for (int i = 0; i <= people; i++)
            {
                tbaProgress.Value = j;

                label3.Text = j.ToString();
                label5.Location = new Point(label3.Location.X + label5.Width, label3.Location.Y);

                Application.DoEvents();
                j++;
                System.Threading.Thread.Sleep(20);
            }
            label3.Text = "数据验证中。。。";
            label5.Visible = false;
            Application.DoEvents();

            #endregion

            // Same import as in btnSave_MouseDown, but into the named group.
            string str = BLL.ContactBLL.InputAll(dt_import, item.Text);
            System.Threading.Thread.Sleep(2000);

            //重新设置通讯录初始化的数据
            BLL.ContactBLL.SelectInitAll();

            for (int i = j; i <= product; i++)
            {
                tbaProgress.Value = j;
                Application.DoEvents();
                j++;
                System.Threading.Thread.Sleep(20);
            }


            string[] sArray = str.Split('+');//分割str

            int num = int.Parse(sArray[0]) - int.Parse(sArray[1]) - int.Parse(sArray[2]) - int.Parse(sArray[3]);//合计

            // Same message order as in btnSave_MouseDown: capacity first, then duplicates, then
            // success.
            if (sArray[3] != "0")
            {
                MessageBox.Show("当前名片位已满，有" + sArray[3] + "条记录未能添加！请联系客服增加名片位。客服电话：4000000000！\n用了人脉通讯录，成功不再遥远！");
            }
            else if (sArray[2] != "0")
            {
                MessageBox.Show("有" + sArray[2] + "条重复联系人信息未能导入！\n用了人脉通讯录，成功不再遥远！");
            }
            else
            {
                MessageBox.Show("成功导入" + num + "位好友！\n用了人脉通讯录，成功不再遥远！");
            }

            this.Close();
        }

        #endregion

        #region 获取选中的数据
        
        //获取选中的数据
        private List<DataSet> list()
        {
            //now：记录不导入的列
            string now = "";
            // Counts mapped columns equal to "姓名" or "手机1". dgvGroup_CellValueChanged keeps
            // choices unique, so the count reaches 2 only when both are mapped.
            int choose = 0;
            DataTable table = new DataTable();
            table.Columns.Add("column");
            DataRow dr = null;

            for (int i = 1; i < dgvGroup.Columns.Count; i++)
            {
                if (dgvGroup.Rows[0].Cells[i].Value.ToString() != "不导入")
                {
                    dr = table.NewRow();
                    dr["column"] = dgvGroup.Rows[0].Cells[i].Value.ToString();
                    table.Rows.Add(dr);

                    if (dgvGroup.Rows[0].Cells[i].Value.ToString() == "姓名")
                    {
                        choose = choose + 1;
                    }
                    if (dgvGroup.Rows[0].Cells[i].Value.ToString() == "手机1")
                    {
                        choose = choose + 1;
                    }
                }
                else
                {
                    // Collects the dgvGroup indexes of unmapped columns with a trailing comma, for
                    // example "2,5,".
                    now += i.ToString() + ",";
                }
            }
            if (choose != 2)//判断是否满足添加项
            {
                MessageBox.Show("姓名和手机1是必选项，请选择。\n祝您越用越熟，人脉越来越广！");
                return null;
            }
            // This first pass only checks that at least one row is ticked before anything is
            // deleted.
            int num = 0;//表示选择数据的总数（因为删除了选择项为false的集合）

            for (int i = dgvPrivate.Rows.Count - 1; i >= 0; i--)
            {
                if (dgvPrivate.Rows[i].Cells["xuanze"].Value != null
                    && dgvPrivate.Rows[i].Cells["xuanze"].Value.ToString() == "True")
                {
                    num = num + 1;
                }
            }

            if (num == 0)
            {
                MessageBox.Show("您没有选择需要导入的联系人，请选择！");
                return null;
            }

            // This loop runs from the last row down because removing a row shifts later rows;
            // deleting unticked rows in ascending order would skip rows. Each grid row's own
            // table row is removed, as a sorted grid's order differs from the table's. It changes
            // import_dt itself, so the unticked rows are gone from the grid after this call.
            for (int i = dgvPrivate.Rows.Count - 1; i >= 0; i--)
            {
                if (dgvPrivate.Rows[i].Cells["xuanze"].Value != null
                    && dgvPrivate.Rows[i].Cells["xuanze"].Value.ToString() == "True")
                {
                    num = num + 1;
                }
                else
                {
                    import_dt[1].Tables[0].Rows.Remove(((DataRowView)dgvPrivate.Rows[i].DataBoundItem).Row);
                }
            }


            // The copy is taken after unticked rows are removed, so the data columns are dropped
            // from the copy and not from the grid.
            DataSet dt = import_dt[1].Copy();
            string[] sArray = now.Split(',');//分割str
            // Length-1 skips the empty element after the trailing comma: "2,5," gives
            // ["2","5",""], which removes F2 and F5. This relies on data column names being "F"
            // plus the matching dgvGroup index.
            for (int i = 0; i < sArray.Length - 1; i++)
            {
                dt.Tables[0].Columns.Remove("F" + sArray[i]);//表格
            }

            // Its single table lists the chosen field names in column order, so they line up with
            // the remaining data columns.
            DataSet me = new DataSet();//表结构
            me.Tables.Add(table);
            // Sets the total that both progress loops count to.
            people = dt.Tables[0].Rows.Count;
            List<DataSet> all = new List<DataSet>();
            all.Add(me);
            all.Add(dt);

            //返回所有选择列中数据集合
            return all;
        }

        #endregion

        #region dgvPrivate和dgvGroup控制横向滚动条的联动

        /// <summary>
        /// Copies horizontal scrolling of the data grid onto the mapping row so each combo box
        /// stays above its column.
        /// </summary>
        private void dgvPrivate_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                dgvGroup.HorizontalScrollingOffset = e.NewValue;
            }
        }

        #endregion

    }

}
