/*
 * Tests plate and group management. It covers the plate list's text and group filters, deletion of
 * checked rows and Excel export, the Excel import dialog and its background worker, the
 * single-plate editor, the group editor, and how a selection of groups becomes a filter. Plates
 * and groups are seeded through TestBase helpers and read back through PlateMgr and PlateGroupMgr,
 * so each check covers both the form and the stored rows. Prompts are answered through Answer,
 * which returns the prompt's text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using TGMTcontrols.Controls;
using TrackingANPR.SQL;
using WelsaTro;
using Xunit;

namespace TrackingANPR.Tests
{
    public class PlateTests : TestBase
    {
        [Fact]
        public void PlateListFiltersByTextAndGroupDeletesCheckedRowsAndExports()
        {
            PlateGroup staff = AddGroup("Nhân viên");
            PlateGroup guest = AddGroup("Khách");
            AddPlate("51A-111.11", staff, "Nguyễn Văn An");
            AddPlate("30F-222.22", guest, "Trần Bình");
            AddPlate("51A-333.33", staff, "Lê Chi");

            FormPlate form = new FormPlate();
            form.Show();
            // Sorted so the checks don't depend on the order the form loads plates in.
            Func<List<string>> shown = () => Get<List<Plate>>(form, "_plates").Select(p => p.alphanumeric).OrderBy(a => a).ToList();
            Assert.Equal(new[] { "30F22222", "51A11111", "51A33333" }, shown());

            Control search = Get<Control>(form, "txt_search");
            search.Text = "51A";
            PressEnter(form, "txt_search_KeyDown");
            Assert.Equal(new[] { "51A11111", "51A33333" }, shown());
            // An unaccented search finds the accented name through fullName_ascii.
            search.Text = "binh";
            Click(form, "txt_search_OnButtonClick");
            Assert.Equal(new[] { "30F22222" }, shown());

            // Index 0 is "Chưa có nhóm", then the groups in their order.
            search.Text = "";
            // Index 1 is the first group added, staff, so only its two plates remain.
            Get<SelectBox>(form, "cb_group").SelectedIndices = new List<int> { 1 };
            PressEnter(form, "txt_search_KeyDown");
            Assert.Equal(new[] { "51A11111", "51A33333" }, shown());

            Get<List<PlateRow>>(form, "_rows").First(r => r.plate.alphanumeric == "51A11111").IsChecked = true;
            // A non-empty prompt shows the delete was confirmed, and only the checked row goes.
            Assert.NotEqual("", Answer(DialogResult.Yes, () => Click(form, "btn_delete_Click")));
            Assert.Equal(new[] { "51A33333" }, shown());
            // FindPlate accepts the punctuated form; it finds nothing here, while the editor test
            // finds a plate by its spaced form.
            Assert.Null(PlateMgr.FindPlate("51A-111.11"));
            form.Close();

            // An empty group list exports every plate. Two remain after the delete, under a header
            // row with the plate caption in column 3 and their plain forms in column 4.
            Assert.True(PlateMgr.ExportExcel("plates.xlsx", new List<int>()));
            using (ExcelPackage package = new ExcelPackage(new FileInfo("plates.xlsx")))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets[1];
                Assert.Equal("Biển số", sheet.Cells[1, 3].Text);
                Assert.Equal(3, sheet.Dimension.End.Row);
                Assert.Equal(new[] { "30F22222", "51A33333" }, new[] { sheet.Cells[2, 4].Text, sheet.Cells[3, 4].Text }.OrderBy(a => a));
            }
        }

        [Fact]
        public void ImportAddsNewPlatesAndUpdatesKnownOnesInTheChosenGroup()
        {
            PlateGroup vip = AddGroup("VIP");
            AddPlate("30F-222.22", null, "Cũ");
            using (ExcelPackage package = new ExcelPackage(new FileInfo("import.xlsx")))
            {
                ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                sheet.Cells[1, 1].Value = "DANH SÁCH XE";
                // Row 1 is a title and row 2 the headers, so plates sit in rows 3 and 4. One plate
                // is new and one is already stored without a group.
                sheet.Cells[2, 1].Value = "Họ và tên";
                sheet.Cells[2, 2].Value = "Biển số";
                sheet.Cells[3, 1].Value = "Nguyễn Văn An";
                sheet.Cells[3, 2].Value = "51A-111.11";
                sheet.Cells[4, 1].Value = "Trần Bình";
                sheet.Cells[4, 2].Value = "30F-222.22";
                package.Save();
            }

            PopupImportPlate popup = new PopupImportPlate();
            popup.Show();
            Get<Control>(popup, "txt_filePath").Text = Path.GetFullPath("import.xlsx");
            // Column A for names and B for plates, the same columns the worker gets as Col("A")
            // and Col("B") below.
            Get<ComboBox>(popup, "cb_fullName").SelectedIndex = 0;
            Get<ComboBox>(popup, "cb_plate").SelectedIndex = 1;
            // The placeholder "Chọn phân nhóm" is no group.
            Get<ComboBox>(popup, "cb_group").SelectedIndex = 0;
            // With the placeholder group, the import is refused with a message, and only the plate
            // seeded before remains.
            Assert.Equal("Vui lòng chọn cột Họ tên, cột Biển số và nhóm", Answer(DialogResult.OK, () => Click(popup, "btn_import_Click")));
            Assert.Single(PlateMgr.LoadPlates(new List<int>()));
            Get<ComboBox>(popup, "cb_group").SelectedIndex = 1;

            // The worker takes the worksheet, name column, plate column and group id as one tuple
            // and is run directly here. Its result counts one plate for each of the two cases.
            var args = new System.ComponentModel.DoWorkEventArgs(Tuple.Create(TGMTexcel.GetWorksheet("import.xlsx", 0), TGMTexcel.Col("A"), TGMTexcel.Col("B"), vip.id));
            Call(popup, "backgroundWorker1_DoWork", popup, args);
            Assert.Equal(Tuple.Create(1, 1), args.Result);

            Plate added = PlateMgr.FindPlate("51A11111");
            Assert.Equal("Nguyễn Văn An", added.fullName);
            Assert.Equal("Nguyen Van An", added.fullName_ascii);
            // The known plate takes the new name and moves into the chosen group, and the count
            // stays 2, so it was updated, not duplicated.
            Assert.Equal(vip.id, added.group_id);
            Plate updated = PlateMgr.FindPlate("30F22222");
            Assert.Equal("Trần Bình", updated.fullName);
            Assert.Equal("VIP", updated.groupName);
            Assert.Equal(2, PlateMgr.LoadPlates(new List<int>()).Count);
            // The chosen file and columns are kept for the next import.
            Assert.Equal(1, TGMTregistry.GetInstance().ReadInt(popup.Name + "cb_plate", -1));
            popup.Close();
        }

        [Fact]
        public void ImportRefusesAFileThatIsNotAWorkbook()
        {
            File.WriteAllText("plates.xlsx", "not a workbook");
            // A text file is no workbook, so GetWorksheet returns null.
            Assert.Null(TGMTexcel.GetWorksheet("plates.xlsx", 0));
            // The saved group is one that was deleted since; the dialog opens with none chosen.
            TGMTregistry.GetInstance().SaveValue("PopupImportPlatecb_group", 3);
            PopupImportPlate popup = new PopupImportPlate();
            popup.Show();
            Get<Control>(popup, "txt_filePath").Text = Path.GetFullPath("plates.xlsx");
            // With no groups stored, the saved index 3 is out of range and the combo is left
            // unselected.
            Assert.Equal(-1, Get<ComboBox>(popup, "cb_group").SelectedIndex);
            Assert.Equal("Không thể đọc file excel", Answer(DialogResult.OK, () => Click(popup, "btn_import_Click")));
            popup.Close();
        }

        [Fact]
        public void PlateEditorSavesANewPlateInItsGroupAndRefusesAnEmptyText()
        {
            AddGroup("VIP");
            PopupPlate popup = new PopupPlate();
            // Passing null to LoadPlate starts a new plate. Saving it with empty text is refused
            // with a message and stores nothing.
            Call(popup, "LoadPlate", new object[] { null });
            Assert.NotEqual("", Answer(DialogResult.OK, () => Click(popup, "btn_save_Click")));
            Assert.Empty(PlateMgr.LoadPlates(new List<int>()));

            Get<Control>(popup, "txt_text").Text = "29A-999.99";
            Get<Control>(popup, "txt_fullName").Text = "Phạm Dũng";
            Get<ComboBox>(popup, "cb_group").SelectedIndex = 1;
            Click(popup, "btn_save_Click");

            Assert.Equal(DialogResult.OK, popup.DialogResult);
            // FindPlate matches "29A 999 99" against the saved "29A-999.99", so separators are
            // ignored. The popup's _plate then carries the new id.
            Plate plate = PlateMgr.FindPlate("29A 999 99");
            Assert.Equal("VIP", plate.groupName);
            Assert.Equal("Pham Dung", plate.fullName_ascii);
            Assert.Equal(plate.id, Get<Plate>(popup, "_plate").id);
        }

        [Fact]
        public void PlateGroupRoundTripsItsFlagsAndColourAndDeletingHidesIt()
        {
            FormPlateGroup form = new FormPlateGroup();
            form.Show();
            Assert.NotEqual("", Answer(DialogResult.OK, () => Click(form, "btn_save_Click")));
            Assert.Equal(0, PlateGroupMgr.LoadGroup().Rows.Count);

            Get<Control>(form, "txt_name").Text = "Cấm vào";
            Get<CheckBox>(form, "chk_warning").Checked = true;
            Get<Control>(form, "txt_soundPath").Text = "sound/alarm.wav";
            Get<CheckBox>(form, "chk_showColor").Checked = true;
            // The colour 255, 128, 0 is stored as #FF8000 and converts back to the same ARGB
            // value.
            Get<Panel>(form, "pn_color").BackColor = Color.FromArgb(255, 128, 0);
            Click(form, "btn_save_Click");

            PlateGroup group = PlateGroupMgr.FindGroup("Cấm vào");
            PlateGroup read = PlateGroupMgr.GetGroup(group.id);
            Assert.True(read.warning);
            // notify was never ticked, so it reads false while the ticked flags read true.
            Assert.False(read.notify);
            Assert.True(read.showColor);
            Assert.Equal("#FF8000", read.color);
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), ColorTranslator.FromHtml(read.color).ToArgb());
            Assert.Equal("sound/alarm.wav", read.soundPath);

            Get<ListView>(form, "listView1").Items[0].Selected = true;
            Answer(DialogResult.Yes, () => Click(form, "btn_delete_Click"));
            Assert.Equal(0, PlateGroupMgr.LoadGroup().Rows.Count);
            // After the delete, the group list is empty and GetGroup finds nothing by the old id.
            Assert.Null(PlateGroupMgr.GetGroup(group.id));
            form.Close();
        }

        [Fact]
        public void GroupSelectionMeansNoFilterWhenEveryGroupIsChosen()
        {
            var groups = new List<PlateGroup> { new PlateGroup(-1, "Chưa có nhóm", false), new PlateGroup(4, "A", false), new PlateGroup(7, "B", false) };
            // Choosing every entry gives an empty list, meaning no filter. Choosing indices 0 and
            // 2 maps them to the ids -1 and 7.
            Assert.Empty(PlateGroupMgr.GetSelectedGroup(groups, new List<int> { 0, 1, 2 }));
            Assert.Equal(new[] { -1, 7 }, PlateGroupMgr.GetSelectedGroup(groups, new List<int> { 0, 2 }));

            PlateGroup group = AddGroup("A");
            AddPlate("11A-111.11", group);
            AddPlate("22B-222.22");
            // -1 selects plates with no group, so only the second plate. Adding the group's id
            // brings both.
            Assert.Single(PlateMgr.LoadPlates(new List<int> { -1 }));
            Assert.Equal(2, PlateMgr.LoadPlates(new List<int> { -1, group.id }).Count);
        }
    }
}
