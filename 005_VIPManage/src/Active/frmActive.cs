/*
 * A dialog for creating or editing an interactive SMS: a title, a body, a reply-instruction ending
 * built from two drop-downs, and an optional blessing. The constructor stores the mode and record
 * id. Load then either presets the drop-downs for a new message or reads the record through
 * ActiveBLL and maps its stored reply text back onto the controls. Every change to the body, the
 * drop-downs or the blessing rebuilds the read-only preview through ShowActive. Submit validates
 * the input, collects the current control values into a Hashtable keyed by MER_ column names, and
 * passes it to ActiveBLL.Add or ActiveBLL.Update before closing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BLL;

namespace VIP_Manage.Active
{
    /// <summary>
    /// 互动短信窗体
    /// </summary>
    public partial class frmActive : ParentForm
    {
        /// <summary>
        /// Only the exact string "Add" selects the add path. Any other value, including "", is
        /// treated as an edit, and an edit needs Id to parse as an integer.
        /// </summary>
        protected string Type = "";
        //新增、修改时必备ID
        protected string Id = "";

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        public frmActive(string type, string id)
        {
            // InitializeComponent runs first because it creates the controls and wires their
            // handlers. Type and Id are only read later, in Load.
            InitializeComponent();
            this.Type = type;
            this.Id = id;
        }

        /// <summary>
        /// 加载显示短信信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmActive_Load(object sender, EventArgs e)
        {
            if ("Add".Equals(Type))//新增
            {
                cmb_title1.Enabled = true;
                // Selecting index 0 ("是否参加") raises cmb_title1_SelectedIndexChanged. That handler
                // checks ckb_title2, whose own handler selects "请勿打扰" and refreshes the preview.
                cmb_title1.SelectedIndex = 0;
                cmb_title2.Enabled = true;
                cmb_title2.SelectedIndex = 0;
                cmb_zhufu.Enabled = true;
                cmb_zhufu.SelectedIndex = 0;
                ckb_zhufu.Checked = false;
                // ckb_zhufu is already unchecked by the designer, so assigning false raises no
                // CheckedChanged. The combo keeps its first blessing but is disabled, and both the
                // preview and GetHash leave the blessing out while the box stays unchecked.
                cmb_zhufu.Enabled = false;
                this.Text = "新建互动短信";
            }
            else//修改
            {
                cmb_title1.Enabled = true;
                cmb_title1.SelectedIndex = 0;
                cmb_title2.Enabled = true;
                cmb_title2.SelectedIndex = 0;
                // ShowDate runs after the drop-downs are preset, so setMessage overwrites them
                // with the stored reply choice.
                ShowDate();
                this.Text = "修改互动短信";
            }
        }

        private void btn_Submit_Click(object sender, EventArgs e)
        {
            // The title is tested as typed, while the content is tested after trimming. A body of
            // only spaces is therefore rejected, but a title of only spaces passes.
            if (string.IsNullOrEmpty(txt_title.Text))
            {
                MessageBox.Show("标题不能为空！");
            }
            else if (string.IsNullOrEmpty(txt_content.Text.Trim()))
            {
                MessageBox.Show("内容不能为空！");
            }
            else
            {
                if ("Add".Equals(Type))//执行添加时
                {
                    AddActive();
                }
                else
                {
                    UpdateActive();
                }
            }
        }

        /// <summary>
        /// 执行添加
        /// </summary>
        private void AddActive()
        {
            //构建哈希表
            Hashtable table = GetHash();
            // GetHash does not set MER_Id, so the new id from ActiveBLL.GetMaxId is added here
            // before the insert.
            table["MER_Id"] = ActiveBLL.GetMaxId();
            //执行添加
            int i = ActiveBLL.Add(table);
            // A result of 0 is reported as "activity slots full". The form closes whether or not
            // the insert succeeded.
            if (i == 0)
            {
                MessageBox.Show("对不起，您的活动位已满。");
            }
            this.Close();
        }

        /// <summary>
        /// 执行修改
        /// </summary>
        private void UpdateActive()
        {
            //构建哈希表
            Hashtable table = GetHash();
            // Only the update path sets MER_Sync, and it sets it to false; the add path leaves the
            // key out of the table.
            table["MER_Sync"] = false;
            // Convert.ToInt32 throws FormatException if Id is not numeric.
            ActiveBLL.Update(table, Convert.ToInt32(Id));//根据ID修改互动短信
            this.Close();
        }

        /// <summary>
        /// 展示短信
        /// </summary>
        private void ShowActive()
        {
            // The preview is the trimmed body followed by the ending. Example: body "周六聚会", "是否参加"
            // plus "请勿打扰", and no blessing give "周六聚会确认参加请回复1，不参加请回复2，如不想再收到此类短信请回复3。".
            string message = getAnswerAndBlessing();
            string messageAll = "";
            messageAll += txt_content.Text.Trim();
            messageAll += message;
            txt_show.Text = messageAll;
        }

        private void cmb_title1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = cmb_title1.Text.ToString();
            // "收到请回复" cannot be combined with the opt-out. Unchecking ckb_title2 first triggers
            // its handler, which sets cmb_title2 to index -1 and so clears the opt-out text.
            if ("收到请回复".Equals(str))
            {
                ckb_title2.Checked = false;
                ckb_title2.Enabled = false;
                cmb_title2.Enabled = false;
            }
            else
            {
                // Any other choice re-enables the opt-out. The box's handler reselects "请勿打扰" only
                // when the checked state actually changes.
                ckb_title2.Checked = true;
                ckb_title2.Enabled = true;
                cmb_title2.Enabled = true;
            }
            ShowActive();
        }

        private void ckb_title1_CheckedChanged(object sender, EventArgs e)
        {
            if (ckb_title1.Checked)
            {
                cmb_title1.Enabled = true;
                cmb_title1.SelectedIndex = 0;
            }
            else
            {
                cmb_title1.Enabled = false;
                // Index -1 empties the combo text, so getMessage, getMessageType and getMune all
                // produce "" for the first part.
                cmb_title1.SelectedIndex = -1;
            }
        }

        private void ckb_title2_CheckedChanged(object sender, EventArgs e)
        {
            if (ckb_title2.Checked)
            {
                cmb_title2.Enabled = true;
                cmb_title2.SelectedIndex = 0;
            }
            else
            {
                cmb_title2.Enabled = false;
                // With the text cleared, getMessage drops the opt-out sentence and getMune()
                // returns "".
                cmb_title2.SelectedIndex = -1;
            }
        }

        private void ckb_zhufu_CheckedChanged(object sender, EventArgs e)
        {
            // Both branches refresh the preview, because getAnswerAndBlessing appends the blessing
            // only while this box is checked.
            if (ckb_zhufu.Checked)
            {
                cmb_zhufu.Enabled = true;
                cmb_zhufu.SelectedIndex = 0;
                ShowActive();
            }
            else
            {
                cmb_zhufu.Enabled = false;
                cmb_zhufu.SelectedIndex = -1;
                ShowActive();
            }
        }

        private void cmb_title2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowActive();
        }

        /// <summary>
        /// cmb_zhufu is an editable combo limited to 17 characters, so TextChanged catches typed
        /// blessings as well as picked ones.
        /// </summary>
        private void cmb_zhufu_TextChanged(object sender, EventArgs e)
        {
            ShowActive();
        }

        private void txt_content_TextChanged(object sender, EventArgs e)
        {
            ShowActive();
        }

        /// <summary>
        /// 显示互动短信修改信息
        /// </summary>
        public void ShowDate()
        {
            // Assumes SelectById returns at least one row; on an empty table, Rows[0] throws.
            DataTable table = ActiveBLL.SelectById(Convert.ToInt32(Id));

            txt_title.Text = table.Rows[0]["MER_Name"].ToString();
            txt_content.Text = table.Rows[0]["MER_Desc"].ToString();
            // A blessing that is empty or only whitespace leaves the blessing box unchecked. When
            // the box becomes checked, its handler first selects the first preset blessing, and
            // the next line replaces that with the stored text.
            if (table.Rows[0]["MER_Blessing"].ToString().Trim() != "")
            {
                ckb_zhufu.Checked = true;
                cmb_zhufu.Text = table.Rows[0]["MER_Blessing"].ToString();
            }
            else
            {
                ckb_zhufu.Checked = false;
                cmb_zhufu.Text = "";
                cmb_zhufu.Enabled = false;
            }
            // MER_Answer holds the text getMessage produced when the record was saved. setMessage
            // searches it for the known sentences.
            string returnMsg= table.Rows[0]["MER_Answer"].ToString();
            setMessage(returnMsg);
        }

        /// <summary>
        /// 获取最终短信
        /// </summary>
        /// <returns></returns>
        private string getAnswerAndBlessing()
        {
            // The answer is normally getMessage's text. "。" is always appended, and the trimmed
            // blessing is appended after it only when the blessing box is checked.
            string message = "";
            string answer = "";
            if (getMessage().IndexOf("已回复") > -1)
            {
                answer =  "收到请回复";
            }
            else
            {
                answer =  getMessage();
            }
            if (ckb_zhufu.Checked)
                message = answer + "。" + cmb_zhufu.Text.ToString().Trim();
            else
                message = answer + "。";

            return message;
        }

        /// <summary>
        /// 构建哈希表
        /// </summary>
        /// <returns></returns>
        private Hashtable GetHash()
        {
            // MER_Answer stores only the reply instructions. MER_AnswerAndBlessing stores those
            // instructions plus "。" and the blessing, which matches the preview minus the body.
            string message = getMessage();
            string messageAll = getAnswerAndBlessing();
            Hashtable table = new Hashtable();
            table["MER_Name"] = txt_title.Text.Trim();//标题
            table["MER_Desc"] = txt_content.Text.Trim();//内容
            // The creation time is stored as a local-time string in the yyyy-MM-dd HH:mm:ss
            // format, and it is rewritten on every update too.
            table["MER_Create_Date"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");//短信时间
            table["MER_Del"] = 0;//默认未删除
            table["MER_Answer"] = message;//回复短信
            table["MER_AnswerType"] = getMessageType();//答复类型
            table["MER_Blessing"] = ckb_zhufu.Checked ? cmb_zhufu.Text.ToString().Trim() : "";//祝福短信
            table["MER_AnswerAndBlessing"] = messageAll;
            // getMune("1") names the list for reply 1, getMune("2") the list for reply 2, and the
            // no-argument overload the list for reply 3.
            table["MER_Confirm"] = getMune("1");//确认短信列表
            table["MER_NoConfirm"] = getMune("2");//不确认短信列表
            table["MER_NoDisturb"] = getMune();
            return table;
        }

        /// <summary>
        /// Maps the first drop-down to its reply-1/reply-2 sentence. It then appends the opt-out
        /// sentence, joined by "，" only when both parts are non-empty, and returns "" when neither
        /// applies.
        /// </summary>
        public string getMessage()
        {
            string str1 = "";
            if (cmb_title1.Text.ToString() == "是否参加")
            {
                str1 = "确认参加请回复1，不参加请回复2";
            }
            else if (cmb_title1.Text.ToString() == "是否感兴趣")
            {
                str1 = "感兴趣请回复1，不感兴趣请回复2";
            }
            else if (cmb_title1.Text.ToString() == "是否需要")
            {
                str1 = "如有需要请回复1，没有需要请回复2";
            }
            else if (cmb_title1.Text.ToString() == "是否可以")
            {
                str1 = "确认可以请回复1，不可以请回复2";
            }
            else if (cmb_title1.Text.ToString() == "是否同意")
            {
                str1 = "同意请回复1，不同意请回复2";
            }
            else if (cmb_title1.Text.ToString() == "租售房源")
            {
                str1 = "有房源出售请回复1，有房源出租请回复2";
            }
            else if (cmb_title1.Text.ToString() == "买房租房")
            {
                str1 = "需要买房请回复1，需要租房请回复2";
            }
            else if (cmb_title1.Text.ToString() == "买卖房屋")
            {
                str1 = "需要买房或租房请回复1，有房出售或出租请回复2";
            }
            else if (cmb_title1.Text.ToString() == "收到请回复")
            {
                str1 = "收到请回复";
            }
            else
            {
                str1 = "";
            }

            string str2 = "";
            if (cmb_title2.Text.ToString() == "请勿打扰")
            {
                str2 = "如不想再收到此类短信请回复3";
            }

            string str3 = "";
            if (str1 != "")
            {
                str3 += str1;
            }
            if (str2 != "")
            {
                if (str3 != "")
                {
                    str3 += "，";
                }
                str3 += str2;
            }
            return str3;
        }

        /// <summary>
        /// Reverses getMessage by substring search in a fixed order, where the first match decides
        /// cmb_title1. Setting that text raises cmb_title1_SelectedIndexChanged, which can change
        /// ckb_title2, so the opt-out block runs last and settles ckb_title2's final state.
        /// </summary>
        public void setMessage(string returenStr)
        {
            if (returenStr.IndexOf("确认参加请回复1，不参加请回复2")>-1)
            {
                cmb_title1.Text ="是否参加";
            }
            else if (returenStr.IndexOf("感兴趣请回复1，不感兴趣请回复2")>-1)
            {
                cmb_title1.Text ="是否感兴趣";
            }
            else if (returenStr.IndexOf("如有需要请回复1，没有需要请回复2")>-1)
            {
                cmb_title1.Text ="是否需要";
            }
            else if (returenStr.IndexOf("确认可以请回复1，不可以请回复2")>-1)
            {
                cmb_title1.Text ="是否可以";
            }
            else if (returenStr.IndexOf("同意请回复1，不同意请回复2")>-1)
            {
                cmb_title1.Text ="是否同意";
            }
            else if (returenStr.IndexOf("有房源出售请回复1，有房源出租请回复2")>-1)
            {
                cmb_title1.Text ="租售房源";
            }
            else if (returenStr.IndexOf("需要买房请回复1，需要租房请回复2")>-1)
            {
                cmb_title1.Text ="买房租房";
            }
            else if (returenStr.IndexOf("需要买房或租房请回复1，有房出售或出租请回复2")>-1)
            {
                cmb_title1.Text ="买卖房屋";
            }
            else if (returenStr.IndexOf("收到请回复")>-1)
            {
                cmb_title1.Text ="收到请回复";
            }
            else
            {
                cmb_title1.Text ="";
            }

            if (returenStr.IndexOf("如不想再收到此类短信请回复3")>-1)
            {
                // The text is set before the box is checked. If checking it raises the handler,
                // the handler's reselection of index 0 picks the same "请勿打扰" item.
                cmb_title2.Text ="请勿打扰";
                ckb_title2.Checked=true;
            }
            else
            {
                ckb_title2.Checked=false;
            }
        }
        /// <summary>
        /// Uses independent ifs, but the options are mutually exclusive, so at most one assigns.
        /// A–H follow the order of the drop-down items, and "收到请回复" or an empty selection yields
        /// "".
        /// </summary>
        public string getMessageType()
        {
            string str1 = "";
            if (cmb_title1.Text.ToString() == "是否参加")
            {
                str1 = "A";
            }
            if (cmb_title1.Text.ToString() == "是否感兴趣")
            {
                str1 = "B";
            }
            if (cmb_title1.Text.ToString() == "是否需要")
            {
                str1 = "C";
            }
            if (cmb_title1.Text.ToString() == "是否可以")
            {
                str1 = "D";
            }
            if (cmb_title1.Text.ToString() == "是否同意")
            {
                str1 = "E";
            }
            if (cmb_title1.Text.ToString() == "租售房源")
            {
                str1 = "F";
            }
            if (cmb_title1.Text.ToString() == "买房租房")
            {
                str1 = "G";
            }
            if (cmb_title1.Text.ToString() == "买卖房屋")
            {
                str1 = "H";
            }
            if (cmb_title1.Text.ToString() == "收到请回复")
            {
                str1 = "";
            }
            return str1;
        }
        /// <summary>
        /// com "1" returns the list for the first reply, and any other value returns the list for
        /// the second. For "收到请回复" only "1" has a list ("已回复短信列表"), and any other com yields "".
        /// </summary>
        public string getMune(string com)
        {
            string menu1 = "";
            if (cmb_title1.Text.ToString() == "是否参加")
            {
                if (com == "1")
                {
                    menu1 = "确认参加短信列表";
                }
                else
                {
                    menu1 = "不参加短信列表";
                }
            }
            else if (cmb_title1.Text.ToString() == "是否感兴趣")
            {
                if (com == "1")
                {
                    menu1 = "感兴趣短信列表";
                }
                else
                {
                    menu1 = "不感兴趣短信列表";
                }

            }
            else if (cmb_title1.Text.ToString() == "是否需要")
            {
                if (com == "1")
                {
                    menu1 = "有需要短信列表";
                }
                else
                {
                    menu1 = "没有需要短信列表";
                }
            }
            else if (cmb_title1.Text.ToString() == "是否可以")
            {
                if (com == "1")
                {
                    menu1 = "确认可以短信列表";
                }
                else
                {
                    menu1 = "不可以短信列表";
                }
            }
            else if (cmb_title1.Text.ToString() == "是否同意")
            {
                if (com == "1")
                {
                    menu1 = "同意短信列表";
                }
                else
                {
                    menu1 = "不同意短信列表";

                }
            }
            else if (cmb_title1.Text.ToString() == "租售房源")
            {
                if (com == "1")
                {
                    menu1 = "有房源出售短信列表";
                }
                else
                {
                    menu1 = "有房源出租短信列表";
                }
            }
            else if (cmb_title1.Text.ToString() == "买房租房")
            {
                if (com == "1")
                {
                    menu1 = "需要买房短信列表";
                }
                else
                {
                    menu1 = "需要租房短信列表";

                }
            }
            else if (cmb_title1.Text.ToString() == "买卖房屋")
            {
                if (com == "1")
                {
                    menu1 = "需要买房或租房短信列表";
                }
                else
                {
                    menu1 = "有房出售或出租短信列表";

                }
            }
            else if (cmb_title1.Text.ToString() == "收到请回复")
            {
                if (com == "1")
                {
                    menu1 = "已回复短信列表";
                }
                else
                {
                    menu1 = "";
                }

            }
            else
            {
                menu1 = "";
            }
            return menu1;
        }
        /// <summary>
        /// Returns the opt-out list name only while cmb_title2 shows "请勿打扰", which the handlers
        /// allow only when the first choice is not "收到请回复".
        /// </summary>
        public string getMune()
        {
            string menu1 = "";
            if (cmb_title2.Text.ToString() == "请勿打扰")
            {
                menu1 = "请勿打扰短信列表";
            }
            else
            {
                menu1 = "";
            }
            return menu1;
        }

    }
}
