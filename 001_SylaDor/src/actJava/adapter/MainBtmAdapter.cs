/*
 * Builds the pages of the main bottom pager from a FlashCardDeck. The page count is the deck's
 * NumCards, and each page's fragment receives the Problem and Answer of the card at the same
 * position.
 */
using System;
using Android.Support.V4.App;
using SylaDor.actJava.entity;
using SylaDor.actJava.mainFrg;

namespace SylaDor.actJava.adapter
{
    class MainBtmAdapter : Android.Support.V4.App.FragmentPagerAdapter
    {
        public FlashCardDeck flashCardDeck = null;
        public MainBtmAdapter(Android.Support.V4.App.FragmentManager fm, FlashCardDeck flashCards) : base(fm)
        {
            this.flashCardDeck = flashCards;
        }

        public override int Count
        {
            get
            {
                // Because the count comes from the deck, GetItem can be asked for any index below
                // NumCards, and the deck's indexer must accept each of those indexes.
                return flashCardDeck.NumCards;
            }
        }
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            // Positions 0 to 3 choose distinct fragment types. Any other position falls back to
            // the first type but still reads the card at its own position.
            if (position == 0)
                return FoxFamilyFragment.newInstance(this.flashCardDeck[position].Problem, this.flashCardDeck[position].Answer);
            if (position == 1)
                return FoxMarketFragment.newInstance(this.flashCardDeck[position].Problem, this.flashCardDeck[position].Answer);
            if (position == 2)
                return FoxNewWorldFragment.newInstance(this.flashCardDeck[position].Problem, this.flashCardDeck[position].Answer);
            if (position == 3)
                return FoxMineFragment.newInstance(this.flashCardDeck[position].Problem, this.flashCardDeck[position].Answer);
            return FoxFamilyFragment.newInstance(this.flashCardDeck[position].Problem, this.flashCardDeck[position].Answer);

        }
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // Titles count from one, so position 2 gives "Problem 3".
            return new Java.Lang.String("Problem " + (position + 1));
        }
    }
}
