// Stand-in for the EZ GUI sprite/UI library (global namespace): sprites, texts, buttons, panels
// and scroll lists keep the state the scripts set and read back; nothing is drawn. Sprites, texts
// and buttons bring a Renderer with them, whose enabled flag shows and hides them.
using UnityEngine;

public interface IUIObject
{
    GameObject gameObject { get; }
}

public interface IUIListObject : IUIObject { }

public delegate void EZValueChangedDelegate(IUIObject obj);

[RequireComponent(typeof(Renderer))]
public class SpriteRoot : MonoBehaviour
{
    Rect uvs = new Rect(0, 0, 1, 1);

    public void SetColor(Color c) { }

    public void SetSize(float w, float h) { }

    public void SetUVs(Rect uv) { uvs = uv; }

    public Rect GetUVs() { return uvs; }

    public void SetTexture(Texture tex) { }
}

public class SimpleSprite : SpriteRoot { }

public class AutoSpriteBase : SpriteRoot
{
    int animIndex;

    public int CurAnimIndex { get { return animIndex; } }

    public void PlayAnim(int index) { animIndex = index; }

    internal override void CopyFrom(Component original) { animIndex = ((AutoSpriteBase)original).animIndex; }
}

public class PackedSprite : AutoSpriteBase { }

public class UIButton : AutoSpriteBase, IUIObject
{
    public enum CONTROL_STATE { NORMAL, ACTIVE = 2 }

    EZValueChangedDelegate changed;

    // ACTIVE while the button is held.
    public CONTROL_STATE controlState { get; internal set; }

    public void SetValueChangedDelegate(EZValueChangedDelegate del) { changed = del; }

    internal bool CanPress { get { return changed != null && gameObject.activeInHierarchy; } }

    internal void Press() { if (CanPress) changed(this); }
}

[RequireComponent(typeof(Renderer))]
public class SpriteText : MonoBehaviour
{
    public string Text { get; set; }

    internal override void CopyFrom(Component original) { Text = ((SpriteText)original).Text; }
}

public class UIPanel : MonoBehaviour, IUIObject
{
    // Shows the panel.
    public void BringIn() { gameObject.SetActive(true); }

    // Hides the panel and deactivates it at once, so that a scene-wide Find no longer sees its
    // children.
    public void Dismiss() { gameObject.SetActive(false); }
}

public class UIScrollList : MonoBehaviour, IUIObject
{
    public enum ORIENTATION { HORIZONTAL, VERTICAL }

    public ORIENTATION orientation { get; set; }

    // Instantiates the template under the list.
    public IUIListObject CreateItem(GameObject template)
    {
        GameObject item = (GameObject)Object.Instantiate(template);
        item.transform.parent = transform;
        return item.GetComponent<UIListItemContainer>();
    }
}

public class UIListItemContainer : MonoBehaviour, IUIListObject { }
