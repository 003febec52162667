using System.Drawing;

public sealed class ImageHolder
{

    private Image image;


    public Image Image()
    {
        return image;
    }
    public void Image(Image value)
    {
        image = value;
    }
}
