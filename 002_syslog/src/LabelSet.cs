using System.Windows.Forms;

internal sealed class LabelSet
{

    private string text1;


    private string text2;


    private string text3;


    private string text4;


    private string text5;


    private string text6;


    public string Text1()
    {
        return this.text1;
    }


    public void Text1(string value)
    {
        this.text1 = value;
    }


    public string Text2()
    {
        return this.text2;
    }


    public void Text2(string value)
    {
        this.text2 = value;
    }


    public string Text3()
    {
        return this.text3;
    }


    public void Text3(string value)
    {
        this.text3 = value;
    }


    public string Text4()
    {
        return this.text4;
    }


    public void Text4(string value)
    {
        this.text4 = value;
    }


    public string Text5()
    {
        return this.text5;
    }


    public void Text5(string value)
    {
        this.text5 = value;
    }


    public string Text6()
    {
        return this.text6;
    }


    public void Text6(string value)
    {
        this.text6 = value;
    }
}
