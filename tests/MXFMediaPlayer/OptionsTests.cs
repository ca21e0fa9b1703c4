/*
 * Drives the player's two option forms through their public setters and through their private
 * controls, which are reached by reflection through Ui, and checks what each form shows and
 * returns. The first test covers OptionsForm: how it shows the folder, the lock checkbox and the
 * priority option. The other two tests cover OptionsForm2: the property grid it builds from option
 * XML, and its handling of Ctrl+Tab and Escape. Both forms take their text from one shared
 * ResourceManager over the Messages resources in OptionsForm's assembly.
 */
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Contracts;
using global::MXFMediaPlayer;
using Xunit;

namespace Tests.MXFMediaPlayer
{
    public class OptionsTests
    {
        /// <summary>
        /// OptionsForm takes this in its constructor, and OptionsForm2 takes it through its
        /// Resources property, set before LoadHelpContent. The help text asserted later does not
        /// appear in the XML.
        /// </summary>
        static readonly ResourceManager Messages = new ResourceManager("MXFMediaPlayer.Messages", typeof(OptionsForm).Assembly);

        [Fact]
        public void OptionsFormShortensTheFolderAndStoresItsChoicesOnOK()
        {
            OptionsForm options = new OptionsForm(Messages);
            options.Show();
            string folder = "/home/user/projects/a/very/long/folder/name/for/the/clips/exports";
            options.SetSelectedPath(folder);
            // The label keeps the root "/home/" and the last folder "/exports" and replaces the
            // middle with "...", so it is shorter than the path. GetSelectedPath still returns the
            // whole path.
            string shown = Ui.Get<Label>(options, "labelDefaultFolder").Text;
            Assert.StartsWith("/home/", shown);
            Assert.Contains("...", shown);
            Assert.EndsWith("/exports", shown);
            Assert.True(shown.Length < folder.Length);
            Assert.Equal(folder, options.GetSelectedPath());

            // Tests run as root, who may change the lock.
            Assert.True(Ui.Get<CheckBox>(options, "checkBoxUpdates").Enabled);
            // Checking checkBoxUpdates and pressing OK is what makes GetLocked report true;
            // SetLocked(false) goes the other way and unchecks the box.
            Ui.Get<CheckBox>(options, "checkBoxUpdates").Checked = true;
            Ui.Click(options, "buttonOk");
            Assert.True(options.GetLocked());
            options.SetLocked(false);
            Assert.False(Ui.Get<CheckBox>(options, "checkBoxUpdates").Checked);

            // SetOptionChecked writes through to checkBoxPriority, and GetOptionChecked reads back
            // the same state.
            options.SetOptionChecked(true);
            Assert.True(Ui.Get<CheckBox>(options, "checkBoxPriority").Checked);
            Assert.True(options.GetOptionChecked());
        }

        [Fact]
        public void OptionsForm2ShowsTheOptionsWithTheirHelp()
        {
            OptionsForm2 form = new OptionsForm2();
            form.Resources = Messages;
            // Two options, and the grid is expected to list them in document order. Each has its
            // category attribute as Category, its help text as Description and its value attribute
            // as a string value.
            form.LoadHelpContent("<options><option category='Export' name='Overwrite' value='True' /><option category='Folders' name='DefaultFolder' value='/clips' /></options>");
            PropertyGrid grid = Ui.Get<PropertyGrid>(form, "upperPropertyGrid");
            // TypeDescriptor is used rather than the object's runtime type, so these are the same
            // properties the grid itself lists.
            PropertyDescriptor[] shown = TypeDescriptor.GetProperties(grid.SelectedObject).Cast<PropertyDescriptor>().ToArray();
            Assert.Equal(new[] { "Overwrite", "DefaultFolder" }, shown.Select(p => p.Name).ToArray());
            Assert.Equal(new[] { "Export", "Folders" }, shown.Select(p => p.Category).ToArray());
            Assert.Equal("Replaces files that are already in the destination.", shown[0].Description);
            Assert.Equal("/clips", shown[1].GetValue(grid.SelectedObject));
        }

        [Fact]
        public void OptionsForm2KeysAndClosing()
        {
            OptionsForm2 form = new OptionsForm2();
            int nextPage = 0, closed = 0;
            form.AddNextPage((sender, e) => nextPage++);
            form.Show();
            // OptionsForm2_KeyUp is private, so it is invoked by reflection rather than by sending
            // keys. Ctrl+Tab raises the next-page handler only once the form has an Owner; without
            // one it does nothing.
            Ui.Call(form, "OptionsForm2_KeyUp", form, new KeyEventArgs(Keys.Control | Keys.Tab));
            Assert.Equal(0, nextPage);
            form.Owner = new Form();
            Ui.Call(form, "OptionsForm2_KeyUp", form, new KeyEventArgs(Keys.Control | Keys.Tab));
            Assert.Equal(1, nextPage);

            // With a Closed handler added, Escape calls the handler and leaves the form showing.
            // The plain form below has no handler, and Escape hides it instead.
            form.AddClosed((sender, e) => closed++);
            Ui.Call(form, "OptionsForm2_KeyUp", form, new KeyEventArgs(Keys.Escape));
            Assert.Equal(1, closed);
            Assert.True(form.Visible);

            OptionsForm2 plain = new OptionsForm2();
            plain.Show();
            Ui.Call(plain, "OptionsForm2_KeyUp", plain, new KeyEventArgs(Keys.Escape));
            Assert.False(plain.Visible);
        }
    }
}
