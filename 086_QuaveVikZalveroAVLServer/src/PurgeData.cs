// PurgeData: the "DB > Purge Data" window that AVLServer opens and no part holds, written from its caller:
// it removes the AVLHIST readings taken before the chosen date.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.AVL.Server
{
    public class PurgeData : Form
    {
        private DateTimePicker dtpPurgeBefore = new DateTimePicker();
        private Button btnPurge = new Button();
        private Label lblResult = new Label();

        public PurgeData()
        {
            Text = "Purge AVL History";
            ClientSize = new System.Drawing.Size(360, 110);
            dtpPurgeBefore.SetBounds(12, 12, 200, 24);
            dtpPurgeBefore.Value = DateTime.Today.AddMonths(-1);
            btnPurge.SetBounds(230, 12, 110, 26);
            btnPurge.Text = "Purge Before";
            btnPurge.Click += new EventHandler(btnPurge_Click);
            lblResult.SetBounds(12, 60, 330, 24);
            Controls.AddRange(new Control[] { dtpPurgeBefore, btnPurge, lblResult });
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            lblResult.Text = Purge(dtpPurgeBefore.Value) + " readings removed";
        }

        /// <summary>
        /// Removes every reading whose GPS date is before the given day; returns how many were removed.
        /// </summary>
        public int Purge(DateTime before)
        {
            string cutoff = before.ToString("yyyyMMdd");
            QuasaLin quasaLin = new QuasaLin(Environment.GetEnvironmentVariable("ZalveroExeRunningPath"));
            List<AVLHIST> old = new List<AVLHIST>();
            int removed = 0;
            using (AVLHISTDALC dalc = new AVLHISTDALC(quasaLin.FullDB("AVLHIST")))
            {
                AVLHIST rec = new AVLHIST();
                BtrStatus status = dalc.StepFirst(ref rec);
                while (status == BtrStatus.Success)
                {
                    if (string.CompareOrdinal(rec.GISDate.Trim(), cutoff) < 0)
                    {
                        AVLHIST copy = new AVLHIST();
                        copy.tClone(rec);
                        old.Add(copy);
                    }
                    status = dalc.StepNext(ref rec);
                }
                foreach (AVLHIST reading in old)
                {
                    if (dalc.Delete(reading, 0))
                    {
                        removed++;
                    }
                }
                dalc.CloseFile();
            }
            return removed;
        }
    }
}
