/*
 * Shows a read-only agreement text with agree, disagree and close buttons. The choice is returned
 * only through the shared UnitDef.ReStart flag, which the constructor clears and only the agree
 * button sets.
 */
using System;
using System.Windows.Forms;
using HeaderFooterEditor.Properties;

namespace HeaderFooterEditor
{
	public partial class FmAgreement : Form
	{
		public FmAgreement()
		{
			InitializeComponent();
			UnitDef.ReStart = false;
		}

		/// <summary>
		/// 【同意する】ボタン押下
		/// </summary>
		private void btnAgree_Click(object sender, EventArgs e)
		{
			// 再表示
			UnitDef.ReStart = true;
			Close();
		}

		/// <summary>
		/// 【同意しない】ボタン押下
		/// </summary>
		private void btnDisagree_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 【閉じる】ボタン押下
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// フォームクローズ
		/// </summary>
		private void FmAgreement_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A warning appears when the agree button is visible and the form closes by any route
			// other than agree.
			if (btnAgree.Visible == true && UnitDef.ReStart == false)
			{
				UnitCommon.ShowMsg(Resources.Msg02);
			}
		}
	}
}
