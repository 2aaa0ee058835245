// Stand-in for NGUI's widgets (UIWidget and the UISprite, UILabel and UITexture built on it): they
// keep what the scripts write (text, sprite name, colour, alpha, depth, size) and give it back.
// Nothing is drawn. State sits in [SerializeField] fields so that a copied prefab keeps it.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	/// <summary>Size of a fresh widget, and of every atlas sprite (the art is missing).</summary>
	internal const int DefaultSize = 100;

	[SerializeField] private Color mColor = Color.white;
	[SerializeField] private int mDepth;
	[SerializeField] private int mWidth = DefaultSize;
	[SerializeField] private int mHeight = DefaultSize;

	public Color color {
		get { return mColor; }
		set { mColor = value; }
	}

	/// <summary>The colour's alpha.</summary>
	public float alpha {
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	public int depth {
		get { return mDepth; }
		set { mDepth = value; }
	}

	public int width {
		get { return mWidth; }
		set { mWidth = value; }
	}

	public int height {
		get { return mHeight; }
		set { mHeight = value; }
	}

	protected virtual void OnEnable() {
	}

	protected virtual void OnDisable() {
	}
}

public class UISprite : UIWidget
{
	[SerializeField] private string mSpriteName;
	[SerializeField] private float mFillAmount = 1;
	[SerializeField] private UIAtlas mAtlas;

	public string spriteName {
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	public float fillAmount {
		get { return mFillAmount; }
		set { mFillAmount = value; }
	}

	public UIAtlas atlas {
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	/// <summary>The atlas entry of the current sprite. No atlas art exists here, so every entry
	/// measures DefaultSize by DefaultSize.</summary>
	public UISpriteData GetAtlasSprite() {
		return new UISpriteData { name = mSpriteName, width = DefaultSize, height = DefaultSize };
	}
}

/// <summary>An atlas entry as GetAtlasSprite returns it: the sprite's size in the atlas.</summary>
public class UISpriteData
{
	public string name;
	public int width;
	public int height;
}

public class UILabel : UIWidget
{
	public enum Effect {
		None,
		Shadow
	}

	[SerializeField] private string mText = "";
	[SerializeField] private Effect mEffectStyle = Effect.None;
	[SerializeField] private Color mEffectColor = Color.black;
	[SerializeField] private FontStyle mFontStyle = FontStyle.Normal;
	[SerializeField] private Font mTrueTypeFont;
	private Material mMaterial;

	public string text {
		get { return mText; }
		set { mText = value; }
	}

	public Effect effectStyle {
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	public Color effectColor {
		get { return mEffectColor; }
		set { mEffectColor = value; }
	}

	public FontStyle fontStyle {
		get { return mFontStyle; }
		set { mFontStyle = value; }
	}

	public Font trueTypeFont {
		get { return mTrueTypeFont; }
		set { mTrueTypeFont = value; }
	}

	/// <summary>The label's font material; made on first use.</summary>
	public Material material {
		get {
			if (mMaterial == null) {
				mMaterial = new Material { name = name + " material" };
			}
			return mMaterial;
		}
	}
}

public class UITexture : UIWidget
{
	[SerializeField] private Texture mTexture;
	[SerializeField] private Rect mRect = new Rect(0, 0, 1, 1);

	public Texture mainTexture {
		get { return mTexture; }
		set { mTexture = value; }
	}

	public Rect uvRect {
		get { return mRect; }
		set { mRect = value; }
	}
}
