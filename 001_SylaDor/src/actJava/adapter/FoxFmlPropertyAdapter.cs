/*
 * Pages through up to five fragments chosen by position. The page count is the FoxNumCards value
 * of the deck passed to the constructor, and page titles are numbered from one.
 */
using Android.Support.V4.App;
using SylaDor.actJava.entity;
using SylaDor.actJava.mainFrg;

namespace SylaDor.actJava.adapter
{
    class FoxFmlPropertyAdapter : Android.Support.V4.App.FragmentPagerAdapter
    {
        public FoxPropertyDeck foxPropertyDeck = null;
        public FoxFmlPropertyAdapter(Android.Support.V4.App.FragmentManager fm, FoxPropertyDeck foxCards) : base(fm)
        {
            this.foxPropertyDeck = foxCards;
        }

        public override int Count
        {
            get
            {
                // FoxNumCards is read on every call, so the deck must be non-null. If it exceeds
                // five, the extra positions all get the first fragment from GetItem.
                return foxPropertyDeck.FoxNumCards;
            }
        }
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (position == 0)
                return FoxPropertyFragment.newInstance();
            if (position == 1)
                return FoxFeedFragment.newInstance();
            if (position == 2)
                return FoxVagrancyFragment.newInstance();
            if (position == 3)
                return FoxBirthFragment.newInstance();
            if (position == 4)
                return FoxHarvestFragment.newInstance();
            return FoxPropertyFragment.newInstance();

        }
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // The number is one more than the position, so position 0 gives "Problem 1" and
            // position 4 gives "Problem 5".
            return new Java.Lang.String("Problem " + (position + 1));
        }
    }
}
