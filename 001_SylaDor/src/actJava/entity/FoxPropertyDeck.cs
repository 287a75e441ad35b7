/*
 * Keeps five fixed tab titles but exposes only their count, which FoxNumCards gives as 5.
 */
namespace SylaDor.actJava.entity
{
    /// <summary>
    /// 狐狸详情（FoxFmlPropertyAdapter）的五页：狐狸属性、喂养、流浪、生育、收获
    /// </summary>
    public class FoxPropertyDeck
    {
        private readonly string[] foxCards = { "狐狸属性", "喂养", "流浪", "生育", "收获" };

        public int FoxNumCards
        {
            get { return foxCards.Length; }
        }
    }
}
