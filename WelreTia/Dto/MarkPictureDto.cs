/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace WelreTia.Dto
{
    public class MarkPictureDto
    {
        public MarkPictureDto()
        { }
    }
}
