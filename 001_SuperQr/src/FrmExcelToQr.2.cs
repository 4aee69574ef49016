using Newtonsoft.Json;
using SuperQr.Core;
using SuperQr.Core.Impl;
using SuperQr.Core.Impl.MyShowMsg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace SuperQr
{
	public partial class FrmExcelToQr : Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateOneQr(ObbeTroArgs args,
								 qr_format_args format,
								 qr_picture_data_args args3,
								 DataRow dr,
								 bool preview,				// 是否是展示上的图片
								 string path,				// 保存位置
								 int idx = 0)
		{
			var value = "";

			var order = from one in format.items
						orderby one.sort
						select one;

			if (format.encode_type == "text")
			{
				//多行拼接
				foreach (var one in order)
				{
					var sub_lines_c = $"{one.name}{format.qr_field_splitor}{dr[one.excel_index]}";

					value = value + "\r\n" + sub_lines_c;
				}

				// Every line is prefixed with "\r\n", so this trims only trailing line breaks; the
				// leading one stays in the encoded text.
				value = value.TrimEnd(new[] { '\r', '\n' });
			}
			else if (format.encode_type == "json")
			{
				var dict = new Dictionary<string, string>();

				foreach (var one in order)
				{
					// A repeated item name overwrites the earlier value, so the last field sorted
					// under that name wins.
					dict[one.name] = dr[one.excel_index].ToString();
				}

				value = Newtonsoft.Json.JsonConvert.SerializeObject(dict, format.encode_format_type == "1" ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None);
			}
			else if (format.encode_type == "url")
			{
				string dataString = "";
				int i = 0;

				foreach (var one in order)
				{
					var v = "";

					v = dr[one.excel_index].ToString();

					if (format.url_encode_type == "1")
					{
						v = HttpUtility.UrlEncode(v, Encoding.UTF8);
					}

					var pair = one.name + "=" + v;

					// The first pair goes in without "&"; later pairs are joined with "&". Names
					// are never URL-encoded, only values when url_encode_type is "1".
					if (i == 0)
					{
						dataString = dataString + pair;
					}
					else
					{
						dataString = dataString + "&" + pair;
					}

					i++;
				}

				var url = format.encode_url + "?" + dataString;

				value = url;
			}

			// The unregistered notice is added after encoding, so it sits in front of the JSON or
			// URL and becomes part of the scanned content.
			if (!_reg)
			{
				value = "当前为未注册版本\r\n" + value;
			}

			args.Content = value;

			// The watermark is drawn straight onto args.imgBarCode, so it also ends up in bm2 when
			// no caption is added.
			Bitmap bitmap = (Bitmap)args.imgBarCode;

			// Only rows with idx above 3 get the mark, so the first four images of an unregistered
			// run stay unmarked.
			if (!_reg && idx > 3)
			{
				using (var g = Graphics.FromImage(bitmap))
				{
					string mark = "未注册";

					SizeF mark_size = g.MeasureString(mark, _regFont);

					g.FillRectangle(_regBrushBG, 4f, 4f, mark_size.Width, mark_size.Height);
					g.DrawString(mark, _regFont, _regBrush, 4f, 4f);
				}
			}

			Bitmap bm2 = bitmap;

			if (args3.show_text == "1")
			{
				var order_pic = from one in args3.items
								orderby one.sort
								select one;

				string v1 = "";

				//多行拼接
				foreach (var one in order_pic)
				{
					var sub_lines = $"{one.name}{args3.item_splitor}{dr[one.excel_index]}";

					v1 = v1 + "\r\n" + sub_lines;
				}

				v1 = v1.TrimEnd(new[] { '\r', '\n' });

				if (!string.IsNullOrEmpty(v1))
				{
					Font font = args3.font;

					var brush = new SolidBrush(args3.front_color);

					var g1 = System.Drawing.Graphics.FromImage(bitmap);

					SizeF sf = g1.MeasureString(v1 ?? "", font);

					g1.Dispose();

					string[] ts = v1.Split(new string[] { "\r\n" }, StringSplitOptions.None);

					int marginTop = args3.margin_top;

					int mHeight = (int)sf.Height;

					int offsetX = 0;

					int mWidth = bitmap.Width;

					int textWidth = (int)sf.Width;

					if (bitmap.Width < textWidth)
					{
						mWidth = textWidth;

						// A caption wider than the code widens the canvas, and the code is
						// centred: a 200px code with a 260px caption is drawn at x = 30.
						offsetX = (textWidth - bitmap.Width) / 2;
					}

					//这里bm2的高度
					int height = bitmap.Height + marginTop + mHeight + args3.line_space * ts.Length;

					bm2 = new Bitmap(mWidth, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

					using (Graphics gdi = Graphics.FromImage(bm2))
					{
						// The canvas is cleared to white, since a new 32bpp ARGB bitmap starts out
						// transparent.
						gdi.Clear(Color.White);

						gdi.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
						gdi.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						gdi.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

						gdi.DrawImage(bitmap, offsetX, 0, bitmap.Width, bitmap.Height);

						int l = bitmap.Height + args3.margin_top;

						SizeF fs;

						for (int i = 0; i < ts.Length; i++)
						{
							fs = gdi.MeasureString(ts[i] ?? "", font);

							int cx = 0;

							if (args3.line_align == 0)
							{
								cx = args3.margin_side;
							}
							else if (args3.line_align == 1)
							{
								cx = (int)((mWidth - fs.Width) / 2);
							}
							else if (args3.line_align == 2)
							{
								cx = (int)(mWidth - fs.Width) - args3.margin_side;
							}

							gdi.DrawString(ts[i], font, brush, cx, l);
							l += args3.line_space + (int)fs.Height;
						}
					}
				}
			}

			if (!preview)
			{
				// The file is named after the row's src_id_index cell, so rows sharing that value
				// overwrite the same PNG.
				var file_name = string.Format("{0}", dr[format.src_id_index]);

				var src_path = Path.Combine(path, file_name + ".png");

				bm2.Save(src_path, ImageFormat.Png);
			}

			txt_qr_preview_value.Text = value;

			gb_qr_preview.Text = string.Format("二维码预览（{0}*{1}）", bm2.Width, bm2.Height);

			imageWindowCtrl1.Image = bm2;

			if (chk_show_auto.Checked)
			{
				imageWindowCtrl1.FitToWindow();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void dgv_picture_data_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Only column 0 errors get a message; errors in other columns fall through to the
			// grid's default handling.
			if (e.ColumnIndex == 0)
			{
				MyMessageBox.ShowAndTopMost("请填写数字 --> " + e.Exception.Message);
				return;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void dgv_format_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			if (e.ColumnIndex == 0)
			{
				MyMessageBox.ShowAndTopMost("请填写数字 --> " + e.Exception.Message);
				return;
			}
		}
	}
}
