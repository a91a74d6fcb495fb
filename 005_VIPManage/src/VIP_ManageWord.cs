/*
 * Fixed captions for the SMS chat window: the input prompt, Close/Send button texts with &-marked
 * access keys, and the labels for the two send-key options.
 */
namespace VIP_Manage
{
    /// <summary>
    /// 界面文字（短信聊天窗体）
    /// </summary>
    public static class VIP_ManageWord
    {
        public const string MessageRecordlblAlways = "请输入短信发送内容";
        public const string MessageRecordbtnCloseText = "关闭(&C)";
        public const string MessageRecordbtnSendText = "发送(&S)";
        public const string MessageRecordrdbEnterText = "按Enter键发送短信";
        public const string MessageRecordrdbCEnterText = "按Ctrl+Enter键发送短信";
    }
}
