using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using HeaderFooterEditor.Properties;
using System.Text;
using System.Runtime.InteropServices;

namespace HeaderFooterEditor
{
	/// <summary>
	/// 共通処理クラス
	/// </summary>
	public class UnitCommon
	{
		/// <summary>
		/// コントロールの画像を保存
		/// </summary>
		/// <param name="c">コントロール</param>
		/// <param name="file">ファイル名</param>
		/// <param name="flgMono">モノクロ指定=true</param>
		public void SaveControlImage(Control c, string file, bool flgMono)
		{
			int width, height;
			Bitmap b;
			Graphics graphics;

			width = c.Size.Width;
			height = c.Size.Height;

			b = new Bitmap(width, height);
			graphics = Graphics.FromImage(b);
			// CopyFromScreen grabs the screen pixels at the control's position, so any window
			// covering the control ends up in the image. Under X11 a moved or shown control is
			// painted only when its expose event has been handled, so pending events go first.
			Application.DoEvents();
			graphics.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, c.Size);
			graphics.Dispose();

			if (flgMono)
			{
				Bitmap colorBmp = b;
				b = ToMonoCrome(colorBmp);
				colorBmp.Dispose();
			}

			try
			{
				b.Save(file, ImageFormat.Bmp);
			}
			catch (Exception e)
			{
				// A failed save is only reported to the user, and the bitmap is still disposed
				// below.
				ShowMsg(Resources.Err02 + "\r\n" + e.Message);
			}

			b.Dispose();
		}

		/// <summary>
		/// モノクロ変換
		/// </summary>
		/// <param name="img">変換前画像</param>
		/// <returns>変換後画像</returns>
		public static Bitmap ToMonoCrome(Bitmap img)
		{
			// The default 1bpp palette has index 0 as black and index 1 as white, so a set bit
			// makes a white pixel.
			Bitmap monoCrome_img = new Bitmap(img.Width, img.Height, PixelFormat.Format1bppIndexed);

			BitmapData imgData = monoCrome_img.LockBits(new Rectangle(0, 0, monoCrome_img.Width, monoCrome_img.Height)
				, ImageLockMode.WriteOnly, monoCrome_img.PixelFormat);

			// ディザマトリクス
			float[][] dither = new float[2][]
			{
				new float[imgData.Width + 1],
				new float[imgData.Width + 1]
			};

			// 変換データエリア
			byte[] data = new byte[imgData.Stride * imgData.Height];

			for (int y = 0; y < imgData.Height; y++)
			{
				for (int x = 0; x < imgData.Width; x++)
				{
					// GetBrightness gives HSL lightness in 0..1. dither[0] holds the error carried
					// into the current row.
					float lum = img.GetPixel(x, y).GetBrightness() + dither[0][x];  // 明度+ディザ成分

					// 誤差拡散
					if (lum >= 0.5f)
					{
						// Pixels are packed eight per byte, leftmost in the high bit. For example,
						// with x=10, y=2 and Stride=4, the index is 1+8=9 and the mask is 0x20.
						int index = (x >> 3) + imgData.Stride * y;
						data[index] |= (byte)(0x80 >> (x & 0x7));
						// What is left is the quantization error, negative after a white pixel,
						// and it is spread to neighbours by the 7/3/5/1 sixteenths.
						lum -= 1.0f;
					}

					// ディザマトリクス作成
					dither[0][x + 1] += lum * (7.0f / 16.0f);

					if (x > 0)
					{
						dither[1][x - 1] += lum * (3.0f / 16.0f);
					}

					dither[1][x] += lum * (5.0f / 16.0f);
					dither[1][x + 1] += lum * (1.0f / 16.0f);
				}

				// The next row's error becomes current. Arrays are Width+1 long so the x+1 write
				// on the last column stays in bounds.
				dither[0] = dither[1];
				dither[1] = new float[dither[0].Length];
			}

			// The buffer uses the locked Stride, so row padding is copied as zeros.
			Marshal.Copy(data, 0, imgData.Scan0, data.Length);
			monoCrome_img.UnlockBits(imgData);

			return monoCrome_img;
		}

		/// <summary>
		/// バーコードのBMP作成（反転作成）
		/// </summary>
		/// <param name="pathFr">BMPパス</param>
		/// <param name="pathTo">保存用BMPパス</param>
		/// <param name="blankPixel">空白ドット数</param>
		/// <param name="reverse">反転指定(true:反転する)</param>
		/// <returns></returns>
		public int MakeBmpForBC(string pathFr, string pathTo, int blankPixel, bool reverse = true)
		{
			Bitmap Bmap = new Bitmap(pathFr);
			// The output is the source widened by blankPixel margin columns on each side.
			Bitmap barBmp = new Bitmap(Bmap.Width + blankPixel * 2, Bmap.Height);
			Color blankColor = Color.White;
			if (reverse)
			{
				blankColor = Color.Black;
			}

			for (int y = 0; y < Bmap.Height; y++)
			{
				int barY = 0;
				for (int x = 0; x < blankPixel; x++)
				{
					// barY is the output column. Rows are written bottom-up, so the result is
					// flipped vertically.
					barBmp.SetPixel(barY, Bmap.Height - 1 - y, blankColor);
					barY++;
				}

				if (reverse)
				{
					// バーコードを反転する
					for (int x = 0; x < Bmap.Width; x++)
					{
						// 現在のドットの色を取得する
						Color color = Bmap.GetPixel(x, y);
						// Each colour channel is inverted, and the three-argument FromArgb makes
						// the pixel opaque.
						barBmp.SetPixel(barY, Bmap.Height - 1 - y, Color.FromArgb(color.R ^ 0xff, color.G ^ 0xff, color.B ^ 0xff));

						barY++;
					}
				}
				else
				{
					// バーコードを反転しない
					for (int x = 0; x < Bmap.Width; x++)
					{
						barBmp.SetPixel(barY, Bmap.Height - 1 - y, Bmap.GetPixel(x, y));

						barY++;
					}
				}

				for (int x = 0; x < blankPixel; x++)
				{
					barBmp.SetPixel(barY, Bmap.Height - 1 - y, blankColor);
					barY++;
				}
			}

			Bitmap resultImg = ToMonoCrome(barBmp);
			Bmap.Dispose();
			barBmp.Dispose();
			resultImg.Save(pathTo, ImageFormat.Bmp);
			int height = resultImg.Height;
			resultImg.Dispose();
			// The source file is deleted only after the result has been saved.
			System.IO.File.Delete(pathFr);

			// 画像の高さを返す
			return height;
		}

		/// <summary>
		/// バイト数チェック
		/// </summary>
		/// <param name="str">文字列</param>
		/// <param name="maxLen">最大文字数</param>
		public static bool ByteCheck(string str, int maxLen)
		{
			bool flgCheck = true;
			// The limit is the device's, so bytes are counted in the encoding of HFINST.BIN.
			Encoding enc = UnitDef.EncodeHfinst;

			// エンコードして文字数取得
			int byteCount = enc.GetByteCount(str);
			if (byteCount > maxLen)
			{
				flgCheck = false;
			}

			return flgCheck;
		}

		/// <summary>
		/// メッセージ表示
		/// </summary>
		/// <param name="strMsg">メッセージ</param>
		public static void ShowMsg(string strMsg)
		{
			MessageBox.Show(strMsg, UnitIni.ProjectName);
		}

		/// <summary>
		/// メッセージ表示(ボタン指定あり)
		/// </summary>
		/// <param name="strMsg">メッセージ</param>
		/// <param name="msgBtn">MessageBoxButtons</param>
		public static DialogResult ShowMsgB(string strMsg, MessageBoxButtons msgBtn)
		{
			return MessageBox.Show(strMsg, UnitIni.ProjectName, msgBtn);
		}

		/// <summary>
		/// ヘルプページを開く（言語コード名のサブフォルダにある）
		/// </summary>
		public static void ShowHelp()
		{
			string page = System.IO.Path.Combine(UnitIni.PathHelp, UnitIni.Language, "index.html");
			// Mono on Unix does not hand a document on to xdg-open, so there xdg-open is started itself.
			if (Environment.OSVersion.Platform == PlatformID.Unix) { System.Diagnostics.Process.Start("xdg-open", "\"" + page + "\""); }
			else { System.Diagnostics.Process.Start(page); }
		}

		/// <summary>
		/// SJISチェック
		/// ※変換できない文字コードの場合「false」を返す。
		/// </summary>
		/// <param name="strUni">Unicode文字列</param>
		public static bool SjisCheck(string strUni)
		{
			bool blCheck = false;
			// Characters the encoding cannot map change in the round trip, so the comparison below
			// fails.
			byte[] sBytes = UnitDef.EncodeHfinst.GetBytes(strUni);
			string strSjis = UnitDef.EncodeHfinst.GetString(sBytes);

			// 機種依存文字を含む場合「false」
			if (strUni == strSjis)
			{
				blCheck = true;
			}

			return blCheck;
		}

	}
}
