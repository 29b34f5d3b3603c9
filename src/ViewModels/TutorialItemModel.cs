/*
 * Plain data for one tutorial page: a title, two text blocks and an image file name, any of which
 * may be left null.
 */
namespace RentaZa.ViewModels
{
    public class TutorialItemModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string Content_1 { get; set; }
        public string ImageSrc { get; set; }
        public TutorialItemModel()
        {

        }
    }
}
