/*
 * Supplies a fixed, ordered list of four title/tag pairs through an indexer and a count; each
 * FlashCard keeps its two strings read-only after construction.
 */
namespace SylaDor.actJava.entity
{
    /// <summary>
    /// 主页底部导航的一页：Problem 为标题，Answer 为该页的标识
    /// </summary>
    public class FlashCard
    {
        public FlashCard(string problem, string answer)
        {
            Problem = problem;
            Answer = answer;
        }

        public string Problem { get; private set; }

        public string Answer { get; private set; }
    }

    /// <summary>
    /// 主页（MainBtmAdapter）的四页：我的狐狸、集市、新世界、我的
    /// </summary>
    public class FlashCardDeck
    {
        private readonly FlashCard[] flashCards =
        {
            new FlashCard("我的狐狸", "family"),
            new FlashCard("集市", "market"),
            new FlashCard("新世界", "newworld"),
            new FlashCard("我的", "mine"),
        };

        /// <summary>
        /// The index runs from 0 to NumCards - 1 in array order, so 1 gives the "market" card;
        /// other values throw IndexOutOfRangeException.
        /// </summary>
        public FlashCard this[int i]
        {
            get { return flashCards[i]; }
        }

        public int NumCards
        {
            get { return flashCards.Length; }
        }
    }
}
