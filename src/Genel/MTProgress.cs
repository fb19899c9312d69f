/*
 * Shows a progress window with one bar and label per worker thread, fed through a queue so that
 * workers never touch the form directly. Workers call Bilgi.Update, which stamps each entry with
 * the calling thread's managed ID and appends it under a lock while the display thread is running.
 * The display thread is started by Bilgi.Start and owns the form it creates. It pumps the form's
 * messages with Application.DoEvents and, every few 100 ms ticks, drains the queue, keeping only
 * each thread's newest entry before passing entries to MTProgress.Update. Special Yuzde values act
 * as commands instead of percentages, and End asks the loop to stop, after which the thread closes
 * the form and marks itself idle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace Genel
{
    public partial class MTProgress : Form
    {
        private List<KilitliInfo> Liste;
        /// <summary>
        /// Sentinel Yuzde values that Update treats as commands. They are far above 100, so no real
        /// percentage equals them, and they are compared with == against these same constants.
        /// </summary>
        public static float CLEAR = 1e30f, FINISHED = 1e29f, DEACTIVE = 1e28f, TITLECHANGE = 1e27f;
        /// <summary>
        /// Marks a queued entry that a later entry from the same thread has superseded, so the
        /// display thread skips it. It is private because callers never send it.
        /// </summary>
        private static float PASS = 1e26f;

        /// <summary>
        /// Only the display thread in Bilgi.TH constructs the form, so its controls belong to that
        /// thread.
        /// </summary>
        private MTProgress()
        {
            Liste = new List<KilitliInfo>();
            InitializeComponent();
        }

        /// <summary>
        /// Returns the single shared Bilgi and, by default, starts its display thread; calling it
        /// again while the thread is running changes nothing.
        /// </summary>
        public static Bilgi Kullan(bool Start=true)
        {
            return Bilgi.Kullan(Start);
        }

        private void MTProgress_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies one queued entry: a command when Yuzde matches a sentinel, otherwise a progress
        /// value for the row owned by ThreadID.
        /// </summary>
        public void Update(float Yuzde, string Info, int ThreadID)
        {
            if (this.InvokeRequired)
            {
                // Calls from another thread are re-posted to the form's thread, because the
                // controls may only be touched there.
                this.BeginInvoke(new Action<float, string, int>(Update), Yuzde, Info, ThreadID);
                return;
            }
            if (Yuzde == TITLECHANGE)
            {
                this.Text = Info;
            }
            else if (Yuzde == FINISHED)
            {
                // Completes every row and releases its owner, appending the suffix only once so
                // that repeated FINISHED commands don't stack it.
                foreach (KilitliInfo Kl in Liste)
                {
                    Kl.ProgB.Value = 100;
                    Kl.b_Aktif = false;
                    Kl.b_ThID = -1;
                    if (!Kl.lbl.Text.EndsWith("...OK"))
                    {
                        Kl.lbl.Text += "...OK";
                    }
                }
            }
            else if (Yuzde == CLEAR)
            {
                // Keeps the first four rows and removes the controls of the rest, walking backward
                // so that RemoveAt doesn't shift indexes still to visit.
                for (int i = Liste.Count - 1; i >= 4; i--)
                {
                    this.Controls.Remove(Liste[i].ProgB);
                    this.Controls.Remove(Liste[i].lbl);
                    Liste.RemoveAt(i);
                }
                foreach (KilitliInfo Kl in Liste)
                {
                    Kl.ProgB.Value = 0;
                    Kl.b_Aktif = false;
                    Kl.b_ThID = -1;
                    Kl.lbl.Text = " -- ";
                }
                // Shrinks the window to end at the last remaining bar, or makes it 20 pixels high
                // when no row exists.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, Liste.Count == 0 ? 20 : Liste.Last().ProgB.Bottom);
            }
            else if (Yuzde == DEACTIVE)
            {
                // Resets only the first row owned by ThreadID. The owner ID is kept, so the same
                // thread reclaims the row on its next update, though another thread can take it
                // first because it is now inactive.
                foreach (KilitliInfo Kl in Liste)
                {
                    if (Kl.b_ThID == ThreadID)
                    {
                        Kl.ProgB.Value = 0;
                        Kl.b_Aktif = false;
                        Kl.lbl.Text = " -- ";
                        break;
                    }
                }
            }
            else
            {
                // Picks a row in this order: the one already owned by this thread (reactivated if
                // DEACTIVE had cleared it), then the first inactive row, then a new row while
                // there are fewer than eight, and finally one taken from another thread.
                KilitliInfo Kilitli = null;
                foreach (KilitliInfo Kl in Liste)
                {
                    if (Kl.b_ThID == ThreadID)
                    {
                        Kilitli = Kl; Kilitli.b_Aktif = true;
                        break;
                    }
                }
                if (Kilitli == null)
                {
                    foreach (KilitliInfo Kl in Liste)
                    {
                        if (!Kl.b_Aktif)
                        {
                            Kilitli = Kl;
                            Kilitli.b_ThID = ThreadID;
                            Kilitli.b_Aktif = true;
                            break;
                        }
                    }
                    if (Kilitli == null)
                    {
                        // New rows stack downward: a 250-pixel bar at the left edge, one pixel
                        // below the previous bar, with its label to the right. The window then
                        // grows to the new bar's bottom.
                        if (Liste.Count < 8)
                        {
                            Kilitli = new KilitliInfo(ThreadID);
                            Label lbl = new Label();
                            Kilitli.lbl = lbl;
                            lbl.Visible = true; lbl.AutoSize = true;
                            ProgressBar ProgB = new ProgressBar();
                            Kilitli.ProgB = ProgB;
                            ProgB.Visible = true; ProgB.Height = lbl.Height;
                            ProgB.Top = Liste.Count == 0 ? 0 : Liste.Last().ProgB.Bottom + 1;
                            ProgB.Left = 0; ProgB.Width = 250; ProgB.Minimum = 0; ProgB.Maximum = 100; ProgB.Step = 1;
                            lbl.Left = ProgB.Right; lbl.Top = ProgB.Top + (ProgB.Height - lbl.Height) / 2 + 2;
                            this.Controls.Add(ProgB); this.Controls.Add(lbl);
                            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, ProgB.Bottom);
                            Liste.Add(Kilitli);
                        }
                        else
                        {
                            // With eight rows in use, the row of the thread that last changed the
                            // display is taken over, or the last row when none matches.
                            foreach (KilitliInfo Kl in Liste)
                            {
                                if (Kl.b_ThID == LastThID)
                                {
                                    Kilitli = Kl; Kilitli.b_ThID = ThreadID; break;
                                }
                            }
                            if (Kilitli == null) { Kilitli = Liste.Last(); Kilitli.b_ThID = ThreadID; }
                        }
                    }
                }
                // Truncates toward zero and then clamps to 0..100; for example, 150 gives 100, -3
                // gives 0 and 42.9 gives 42.
                int y = Math.Max(0, Math.Min((int)Yuzde, 100));
                // Controls are written only when the value or text changes, and LastThID records
                // only threads whose update actually changed something.
                if (y != Kilitli.ProgB.Value)
                {
                    Kilitli.ProgB.Value = y;
                    if (Kilitli.lbl.Text != Info) { Kilitli.lbl.Text = Info; }
                    LastThID = ThreadID;
                }
                else
                {
                    if (Kilitli.lbl.Text != Info)
                    {
                        Kilitli.lbl.Text = Info;
                        LastThID = ThreadID;
                    }
                }
            }
        }

        /// <summary>
        /// Managed thread ID behind the most recent visible change, used to choose which row to
        /// take over when all eight are owned.
        /// </summary>
        private int LastThID;

        /// <summary>
        /// Producer side shared by worker threads: queues updates and runs the loop that owns the
        /// form. Only one instance exists, created by Kullan.
        /// </summary>
        public class Bilgi
        {
            /// <summary>
            /// Pending entries; this list is also the lock object for queue access and for the
            /// Start/End state changes.
            /// </summary>
            private List<BilgiDegisken> Liste;
            /// <summary>
            /// 0 means idle, 1 running, and 2 stopping until the display thread finishes closing
            /// the form and sets it back to 0.
            /// </summary>
            private byte ThreadAktif;
            /// <summary>
            /// Number of 100 ms loop ticks skipped between queue drains.
            /// </summary>
            private int SleepAdim;
            private static Bilgi StatikBilgi;
            private Bilgi()
            {
                Liste = new List<BilgiDegisken>();
            }
            internal static Bilgi Kullan(bool Start = true)
            {
                if (StatikBilgi == null) { StatikBilgi = new Bilgi(); }
                if (Start) { StatikBilgi.Start(5); }
                return StatikBilgi;
            }
            /// <summary>
            /// Waits out a stop still in progress, then moves the state from 0 to 1 under the lock
            /// so that two concurrent callers cannot both start a thread; the check inside the lock
            /// catches a caller that already won the race.
            /// </summary>
            public void Start(int SleepAdim = 5)
            {
                if (ThreadAktif == 1) { return; }
                while (ThreadAktif == 2) { Thread.Sleep(50); }
                lock (Liste)
                {
                    if (ThreadAktif == 1) { return; }
                    ThreadAktif = 1;
                }
                this.SleepAdim = SleepAdim;
                // Drops anything left from an earlier run before the new display thread begins.
                Liste.Clear();
                Thread Th = new Thread(new ParameterizedThreadStart(TH));
                Th.Start(this);
            }
            /// <summary>
            /// Requests a stop only if running. With WaitForClose, the caller polls until the
            /// display thread has closed the form; if nothing is running, it returns at once.
            /// </summary>
            public void End(bool WaitForClose=true)
            {
                lock (Liste)
                {
                    if (ThreadAktif == 1) { ThreadAktif = 2; }
                }
                if (WaitForClose)
                {
                    while (ThreadAktif == 2)
                    {
                        Thread.Sleep(50);
                    }
                }
            }

            /// <summary>
            /// Entries are queued only while running, so updates made before Start or after End are
            /// dropped.
            /// </summary>
            public void Update(float Yuzde, string Mesaj)
            {
                lock (Liste)
                {
                    if (ThreadAktif == 1)
                    {
                        Liste.Add(new BilgiDegisken(Yuzde, Mesaj));
                    }
                }
            }
            /// <summary>
            /// Queues both entries under one lock, so they reach the form in the same drain and in
            /// this order.
            /// </summary>
            public void Update(float Yuzde1, string Mesaj1, float Yuzde2, string Mesaj2)
            {
                lock (Liste)
                {
                    if (ThreadAktif == 1)
                    {
                        Liste.Add(new BilgiDegisken(Yuzde1, Mesaj1));
                        Liste.Add(new BilgiDegisken(Yuzde2, Mesaj2));
                    }
                }
            }
            /// <summary>
            /// The form is created and shown on this thread, which has no message loop of its own,
            /// so Application.DoEvents keeps it painting and responsive.
            /// </summary>
            private static void TH(object a)
            {
                Bilgi ll = (Bilgi)a;
                MTProgress MTp = new MTProgress(); MTp.Show();
                int j = 0;
                while (ll.ThreadAktif == 1)
                {
                    lock (ll.Liste)
                    {
                        // With SleepAdim 5, the queue is drained on every sixth pass, about every
                        // 600 ms; on the other passes only messages are pumped.
                        if (j == ll.SleepAdim)
                        {
                            List<BilgiDegisken> Liste = ll.Liste;
                            if (Liste.Count > 0)
                            {
                                // For each entry, earlier entries from the same thread are marked
                                // PASS unless they are CLEAR, TITLECHANGE or already PASS. Only
                                // each thread's latest progress or command survives, while title
                                // changes and clears still run in order.
                                for (int i = Liste.Count - 1; i >= 0; i--)
                                {
                                    for (int l = i - 1; l >= 0; l--)
                                    {
                                        if (Liste[i].ThreadID == Liste[l].ThreadID && Liste[l].Yuzde != MTProgress.CLEAR && Liste[l].Yuzde != MTProgress.TITLECHANGE && Liste[l].Yuzde != MTProgress.PASS)
                                        {
                                            Liste[l].Yuzde = MTProgress.PASS;
                                        }
                                    }
                                }
                                foreach (BilgiDegisken b in Liste)
                                {
                                    if (b.Yuzde != MTProgress.PASS) { MTp.Update(b.Yuzde, b.Mesaj, b.ThreadID); }
                                }
                                Liste.Clear();
                                MTp.Refresh();
                            }
                            j = 0;
                        }
                        else { j++; }
                        // DoEvents runs while the lock is held, so workers calling Update wait
                        // until it returns.
                        Application.DoEvents();
                    }
                    Thread.Sleep(100);
                }
                // After the loop ends, the form is painted once more and closed; setting
                // ThreadAktif to 0 releases End and any waiting Start.
                MTp.Refresh();
                MTp.Close(); MTp = null;
                ll.ThreadAktif = 0;
                Application.DoEvents();
            }

            /// <summary>
            /// One queued update. ThreadID comes from the thread that called Update, which is how
            /// each worker gets its own row.
            /// </summary>
            private class BilgiDegisken
            {
                internal string Mesaj;
                internal float Yuzde;
                internal int ThreadID;
                internal BilgiDegisken(float Yuzde, string Mesaj)
                {
                    this.Yuzde = Yuzde; this.Mesaj = Mesaj;
                    ThreadID = Thread.CurrentThread.ManagedThreadId;
                }
            }
        }

        /// <summary>
        /// One display row: its owner thread, its bar and label, and whether it is in use. A b_ThID
        /// of -1 means unowned.
        /// </summary>
        private class KilitliInfo
        {
            public int b_ThID;
            public ProgressBar ProgB;
            public Label lbl;
            public bool b_Aktif;
            public KilitliInfo(int ThreadID)
            {
                b_Aktif = true; b_ThID = ThreadID;
            }
        }
    }
}
