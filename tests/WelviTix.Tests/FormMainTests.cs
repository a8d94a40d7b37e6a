using System.Windows.Forms;
using Xunit;

namespace WelviTix.Tests
{
    public class FormMainTests
    {
        private static string Status(FormMain form)
        {
            StatusStrip status = (StatusStrip)form.Controls["statusStripMain"];
            return status.Items["toolStripStatusLabelSelectline"].Text;
        }

        [Fact]
        public void StartZeigtSelectlineAktiv()
        {
            using (new Umgebung())
            using (FormMain form = new FormMain())
            {
                Assert.Equal("Selectline COM Server aktiv", Status(form));
            }
        }
    }
}
