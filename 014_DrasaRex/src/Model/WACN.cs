/*
 * The wide area network that holds the LACNs (systems). An LACN asks its WACN before it changes
 * its id, and the change is refused when another LACN of the WACN has that id already.
 */
using System;

namespace DrasaRex.Model
{
    [Serializable]
    public class WACN : Equipment
    {
        EquipmentList<WACN, LACN> fLACNs = new EquipmentList<WACN, LACN>();

        public WACN()
        {
            fLACNs.Parent = this;
        }

        public EquipmentList<WACN, LACN> LACNs
        {
            get { return fLACNs; }
        }

        public void ChangeLACNId(Equipment sender, IdChangeEventArgs e)
        {
            if (fLACNs.ContainsKey(e.OldId)) fLACNs.ChangeID(sender, e);
            else e.Cancel = fLACNs.ContainsKey(e.NewId);
        }
    }

    public class WACNList
    {
        /// <summary>
        /// The time of the data being processed, which affiliations are stamped with. The feed that
        /// fills the model sets it.
        /// </summary>
        public static DateTime CurrentDT = DateTime.Now;
    }
}
