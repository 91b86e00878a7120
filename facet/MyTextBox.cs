/*
 * Keeps a disabled text box's text in its ForeColor. While disabled it paints the text itself
 * through OnPaint, and while enabled it leaves drawing to the native control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace facet
{
    class MyTextBox : TextBox    // TextBoxから派生したMyTextBoxを定義
    {
        protected override void OnEnabledChanged(EventArgs e)    //Enabledプロパティが変更されたときに発生するイベント
        {
            base.OnEnabledChanged(e);

            //コントロールの描画を制御するか設定する
            if (this.Enabled)
            {
                //Enabled = true の時(通常操作可能なとき)
                //ControlStylesのUserPaintフラグをFalseにして、
                //UserPaintメソッドの呼び出しをコントロールの基本クラスに任せて
                //Windowsメッセージに応じた描画をするようにする
                this.SetStyle(ControlStyles.UserPaint, false);
            }
            else
            {
                //Enabled = false の時(使用禁止になった時)
                //ControlStylesのUserPaintフラグをTrueにして、
                //ユーザーコードでコントロールを描画できるようにする
                this.SetStyle(ControlStyles.UserPaint, true);
            }

            //コントロール全面に再描画を依頼する
            this.Invalidate();
        }

        /// <summary>
        /// Runs only while UserPaint is set, which OnEnabledChanged does only when the box is
        /// disabled. The text is drawn from one pixel left of and one pixel below the client
        /// origin, as a single unwrapped string with no scroll offset.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)        //ユーザーコードで描画が必要になった時に発生するイベント
        {
            //親クラスのOnPaintはできるだけ最初に呼び出す
            base.OnPaint(e);

            //テキストを描画するためのブラシを用意
            Brush fore = new SolidBrush(this.ForeColor);

            //文字列の描画
            e.Graphics.DrawString(this.Text,
                                  this.Font,
                                  fore,
                                  new PointF(-1f, 1f));

                          //ブラシの後処理
                          fore.Dispose();
        }
    }
}
