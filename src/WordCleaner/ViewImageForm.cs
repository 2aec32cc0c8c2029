using System.Drawing;
using System.Windows.Forms;
namespace WordCleaner {
	public partial class ViewImageForm : Form {
		public ViewImageForm() {
			InitializeComponent();
		}
		public void ShowImageDialog(Bitmap image) {
			pictureBox1.Image = image;
			// Adds the caption and both frame borders so the client area matches the image size.
			// Clicking the image closes the dialog.
			this.Height = image.Height + SystemInformation.CaptionHeight + SystemInformation.FixedFrameBorderSize.Height * 2;
			this.Width = image.Width + SystemInformation.FixedFrameBorderSize.Width * 2;
			this.Update();
			ShowDialog();
		}
		private void pictureBox1_Click(object sender, System.EventArgs e) {
			Close();
		}
	}
}
