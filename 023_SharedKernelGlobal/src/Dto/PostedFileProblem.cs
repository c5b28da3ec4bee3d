/*
 * Problem entry with a code and a name, whose Description is rebuilt from a StringBuilder on every
 * read. The constructor creates the builder, so Description throws only if the builder is replaced
 * with null.
 */
using System.Text;

namespace SharedKernel.Global.Dto
{
    public class PostedFileProblem
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public string Description
        {
            get
            {
                return this.DescriptionStringBuilder.ToString();
            }
        }

        public StringBuilder DescriptionStringBuilder { get; set; }

        public PostedFileProblem()
        {
            this.DescriptionStringBuilder = new StringBuilder();
        }
    }
}
