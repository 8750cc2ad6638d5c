/*
 * Loads select and query parameters into a dialog, checks the user's edits on OK, and only then
 * replaces the stored parameters with newly built ones. The protected constructor takes the bank
 * name list, so a subclass can reuse the same form with other banks. Out-of-range values from the
 * reader fall back to no bank, S0 or A. Until OK succeeds, IsoSelectParam and IsoQueryParam return
 * the values passed in.
 */
using System;
using System.Windows.Forms;

using ZRM100_Net;

namespace ZRM100
{
    /// <summary>
    /// ISO匹配设置：编辑读写器的select参数（存储区、起始位、掩码）和query参数（Session、Target、Q）
    /// </summary>
    public partial class FrmIsoSelect : Form
    {
        private static readonly string[] s_isoBanks = { "密码区", "UII区", "TID区", "User区" };

        private SelectSortParam m_selectParam;
        private QueryParam m_queryParam;

        public FrmIsoSelect(SelectSortParam selectParam, QueryParam queryParam)
            : this(s_isoBanks, selectParam, queryParam)
        {
        }

        /// <summary>
        /// 显示读写器的参数，存储区列表依协议而定
        /// </summary>
        protected FrmIsoSelect(string[] bankNames, SelectSortParam selectParam, QueryParam queryParam)
        {
            InitializeComponent();

            m_selectParam = selectParam;
            m_queryParam = queryParam;

            cmbMemBank.Items.AddRange(bankNames);
            // A bank index past the list leaves nothing selected, so OK then asks for a choice.
            cmbMemBank.SelectedIndex = selectParam.MemBank < bankNames.Length ? selectParam.MemBank : -1;
            txbPointer.Text = selectParam.Pointer.ToString();
            // MaskLen counts bits and is rounded up to whole bytes: 12 bits gives (12 + 7) / 8 = 2
            // bytes shown.
            txbMask.Text = Util.HexArrayToString(selectParam.MaskData, 0, (selectParam.MaskLen + 7) / 8);
            cmbSession.SelectedIndex = queryParam.Session < cmbSession.Items.Count ? queryParam.Session : 0;
            cmbTarget.SelectedIndex = queryParam.Target < cmbTarget.Items.Count ? queryParam.Target : 0;
            txbQ.Text = queryParam.Q.ToString();
        }

        public SelectSortParam IsoSelectParam
        {
            get { return m_selectParam; }
        }

        public QueryParam IsoQueryParam
        {
            get { return m_queryParam; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each failed check throws with its message. The catch shows it and leaves the dialog
            // open with the stored parameters unchanged.
            try
            {
                if (cmbMemBank.SelectedIndex < 0)
                {
                    throw new Exception("请选择存储区");
                }

                string strPointer = txbPointer.Text.Trim();
                if (strPointer.Length == 0)
                {
                    throw new Exception("请输入\"起始位\"");
                }
                int nPointer = Util.NumberFromString(strPointer);
                // This range lets the ushort cast below keep the value exactly.
                if (nPointer < 0 || nPointer > UInt16.MaxValue)
                {
                    throw new Exception("输入的\"起始位\"值必须是0~65535（包括0和65535）之间的整数");
                }

                // 掩码长度以位计，存在一个字节里，所以掩码最多31个字节；没有掩码时匹配所有标签
                byte[] arrMask = Util.HexArrayFromString(txbMask.Text.Trim());
                if (arrMask.Length > 31)
                {
                    throw new Exception("输入的\"掩码\"不能超过31个字节");
                }

                string strQ = txbQ.Text.Trim();
                if (strQ.Length == 0)
                {
                    throw new Exception("请输入\"Q值\"");
                }
                int nQ = Util.NumberFromString(strQ);
                if (nQ < 0 || nQ > 15)
                {
                    throw new Exception("输入的\"Q值\"必须是0~15（包括0和15）之间的整数");
                }

                SelectSortParam selectParam = new SelectSortParam();
                selectParam.MemBank = (byte)cmbMemBank.SelectedIndex;
                selectParam.Pointer = (ushort)nPointer;
                // At the 31-byte limit this is 248 bits, so the byte cast does not wrap.
                selectParam.MaskLen = (byte)(arrMask.Length * 8);
                Array.Copy(arrMask, selectParam.MaskData, arrMask.Length);

                QueryParam queryParam = new QueryParam();
                queryParam.Session = (byte)cmbSession.SelectedIndex;
                queryParam.Target = (byte)cmbTarget.SelectedIndex;
                queryParam.Q = (byte)nQ;

                // These are stored only after every check passes, so a failed OK keeps the earlier
                // values.
                m_selectParam = selectParam;
                m_queryParam = queryParam;
                // When the dialog is shown modally, setting DialogResult closes it with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text);
            }
        }
    }
}
