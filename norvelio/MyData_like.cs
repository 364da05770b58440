/*
 * Carries an image identifier and whether it is liked, both set through the constructor.
 */
namespace norvelio
{
    public class MyData_like
    {
        public bool like { get; set; }
        public string img_id { get; set; } = "";

        public MyData_like(string img_id, bool like)
        {
            this.img_id = img_id;
            this.like = like;
        }
    }
}
