/*
 * Builds one ClassSizes entry from the typed name, width and length, appends it to the public
 * SheetsSizes_List and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gemini
{
    public partial class EditSizesForm : Form
    {
      

        public List<ClassSizes> SheetsSizes_List = new List<ClassSizes>();

      


        

        public EditSizesForm()
        {
            InitializeComponent();

           

           
        }
        

        private void btnSaveSize_Click(object sender, EventArgs e)
        {

            ClassSizes SheetSize = new ClassSizes();
            string scName = tbSheetName.Text;


            // Each character that is not a letter, digit or space becomes a space, so "A-B/C"
            // gives "A B C"; Replace keeps the length, so i stays valid.
            for (int i = 0; i < scName.Length; i++)
            {
                if (char.IsLetterOrDigit(scName[i]) == false && scName[i] != ' ')
                { scName = scName.Replace(scName[i], ' '); }
            }



            SheetSize.Name = scName;

            // The designer limits both values to 1 through 10000 with one decimal place.
            SheetSize.Width = Convert.ToDouble(nudSheetWidth.Value);

            SheetSize.Length = Convert.ToDouble(nudSheetLength.Value);



            SheetsSizes_List.Add(SheetSize);

            this.Close();

           
           
        }
    }
}
