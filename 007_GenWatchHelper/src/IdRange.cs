using System;
using System.Linq;

namespace GenWatchHelper
{
    public class IdRange
    {
        public long From;
        public long To;
        public bool Even = false;
        public bool Odd = false;
        public bool All
        {
            get { return !Even && !Odd; }
        }

        public IdRange(long from, long to, bool oddOnly, bool evenOnly)
        {
            if (oddOnly)
            {
                if (evenOnly)
                    throw new Exception("Range cannot be Odd Only and Even Only");
            }
            From = from;
            To = to;
            Odd = oddOnly;
            Even = evenOnly;
        }
        public bool CheckForOverlap(IdRange a)
        {
            if (Even && a.Odd || Odd && a.Even)
                return false;
            else if (From == a.From || From == a.To || To == a.From || To == a.To)
                return true;
            else if (To < a.From || From > a.To)
                return false;
            else if (From - To == 0)
            {
                if (!Even && !Odd && (From % 2 == 0 && a.Odd || From % 2 == 1 && a.Even))//is from even or odd
                    return false;//our partner's range doesn't contain our value
                else
                    return true;
            }
            else if (a.From - a.To == 0)
            {
                if (!a.Even && !a.Odd && (a.From % 2 == 0 && Odd || a.From % 2 == 1 && Even))//is from even or odd
                    return false;//our range doesn't contain our partner's value
                else
                    return true;
            }
            else if ((From > a.From && From < a.To)//our from is between their range
                || (a.From > From && a.From < To))//their from is between our range
            {
                if (Odd == a.Odd || Even == a.Even)
                    return true;
            }
            return false;
        }
    }
}
