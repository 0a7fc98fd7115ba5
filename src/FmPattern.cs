/*
 * Lets the user rename the entries of UnitDef.PatternName. For each slot i up to PATTERN_MAX, the
 * textbox tabName{i} and the label tabName{i}_before are both filled from the same entry and found
 * by control Name, so the label keeps the old name. The change button checks slots in order, and
 * the first failure shows a message with its number and changes nothing.
 */
using System;
using System.Windows.Forms;
using HeaderFooterEditor.Properties;

namespace HeaderFooterEditor
{
	public partial class FmPattern : Form
	{
		public FmPattern()
		{
			InitializeComponent();

			// 新しいパターン名を表示
			for (int i = 1; i <= UnitDef.PATTERN_MAX; i++) 
			{
				Controls["tabName" + i].Text = UnitDef.PatternName[i - 1];

				Controls["tabName" + i + "_before"].Text = UnitDef.PatternName[i - 1];
			}
		}

		/// <summary>
		/// 【閉じる】ボタン押下
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// 【パターン名変更】ボタン押下
		/// </summary>
		private void btnPtnChange_Click(object sender, EventArgs e)
		{
			bool chkChange = false;

			for (int i = 1; i <= UnitDef.PATTERN_MAX; i++) 
			{
				string NewPtnName = Controls["tabName" + i].Text;
				string OldPtnName = Controls["tabName" + i + "_before"].Text;

				// バイト数チェック
				if (UnitCommon.ByteCheck(NewPtnName, 12) == false) 
				{
					UnitCommon.ShowMsg(String.Format(Resources.Msg23, i));
					return;
				}

				// 空白チェック
				if (NewPtnName.Trim().Length == 0)
				{
					UnitCommon.ShowMsg(String.Format(Resources.Msg24, i));
					return;
				}

				// SJIS変換チェック
				if (UnitCommon.SjisCheck(NewPtnName) == false)
				{
					UnitCommon.ShowMsg(String.Format(Resources.Msg25, i));
					return;
				}

				// 同じパターン名があるかチェック
				for (int k = 1; k < i; k++) 
				{
					// Only earlier slots are compared, so a duplicate is reported at the later
					// number; if slots 2 and 4 match, 4 is reported.
					if (NewPtnName == Controls["tabName" + k].Text)
					{
						UnitCommon.ShowMsg(String.Format(Resources.Msg26, i));
						return;
					}
				}

				// パターン名変更があるかチェック 
				if (NewPtnName != OldPtnName)
				{
					chkChange = true;
				}
			}

			// パターン名変更
			if (chkChange == true)
			{
				// All names are written back and ChangedFlg is set only when every slot passed and
				// at least one differs.
				for (int i = 1; i <= UnitDef.PATTERN_MAX; i++) 
				{
					// パターン名を変更
					UnitDef.PatternName[i - 1] = Controls["tabName" + i].Text;
				}

				// パターン名変更ありフラグON
				UnitDef.ChangedFlg = true;
			}

			Close();
		}
	}
}
