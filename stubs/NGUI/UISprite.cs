// Stand-in for NGUI's UISprite: an atlas sprite widget (no drawing here; colour and alpha are kept).
public class UISprite : UIWidget
{
}
