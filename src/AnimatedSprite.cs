/*
 * Plays a sprite-sheet animation by setting the renderer's main texture offset and scale so that
 * one grid cell shows at a time. Start either plays or shows the default cell. During play, Update
 * steps the frame from the time since Play; in the editor it keeps the default cell on screen.
 * AnimationData holds the grid layout, the timing and the play settings.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AnimatedSprite : MonoBehaviour
{
    public AnimationData data;
    public Vector2 textureOffset = Vector2.zero;
    private Vector2 offset = Vector2.zero;

    private bool animate = false;
    private bool hideAfterStop = false;
    private bool reversed = false;

    private float animationStartTime;

    /// <summary>
    /// Set on the frame that a non-looping run draws its last cell, so the run ends at the next
    /// wrap-around.
    /// </summary>
    private bool stopAnimation = false;

    public bool IsPlaying { get { return animate; } }
    // Start is called before the first frame update
    void Start()
    {
        if (data.playOnAwake)
            Play();
        else
            SetAnimationSprite(data.defaultCell);
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.isPlaying)
            UpdateAnimation();
        else if (Application.isEditor)
            SetAnimationSprite(data.defaultCell);
    }

    public void Play()
    {
        Play(data.loop, false, false);
    }

    public void Play(bool loop, bool reversed, bool hideAfterStop)
    {
        renderer.enabled = true;

        // Shows the last cell at once, even if the animation is already playing.
        if (reversed)
            SetAnimationSprite(data.totalCells - 1);

        // This writes into the shared data, so later calls to the no-argument Play() keep this
        // loop choice.
        data.loop = loop;

        // A call made while playing changes only visibility and loop; start time, direction and
        // the hide setting keep their earlier values.
        if (animate)
            return;

        animate = true;

        animationStartTime = Time.time;

        this.hideAfterStop = hideAfterStop;
        this.reversed = reversed;
    }

    public void SetAnimationTexture(Texture2D texture)
    {
        renderer.material.mainTexture = texture;

        SetAnimationSprite(data.defaultCell);
    }

    void UpdateAnimation()
    {
        if (!animate)
            return;

        // At 10 fps and 0.35 s after Play, floor(3.5) = 3, and with 4 total cells the modulo keeps
        // 3; reversed, this becomes 4 - 3 - 1 = 0.
        int index = Mathf.FloorToInt((Time.time - animationStartTime) * data.fps);
        index = (index + data.totalCells) % data.totalCells;

        if (reversed)
            index = data.totalCells - index - 1;

        // Stopping waits until the cell after the last one comes around (the first cell, or the
        // last one when reversed), so the final cell stays on screen for a full frame.
        if (index == (reversed ? data.totalCells - 1 : 0) && stopAnimation)
        {
            animate = false;
            stopAnimation = false;

            if (hideAfterStop)
                renderer.enabled = false;

            return;
        }

        SetAnimationSprite(index);

        if (!data.loop)
        {
            if ((index == data.totalCells - 1 && !reversed) || (index == 0 && reversed))
                stopAnimation = true;
        }
    }

    void SetAnimationSprite(int index)
    {
        float colOffset = 1.0f / data.colCount;
        float rowOffset = 1.0f / data.rowCount;

        Vector2 scale = new Vector2(colOffset, rowOffset);

        int col = index % data.colCount;
        int row = index / data.colCount;

        // For a 4x4 grid the scale is 0.25, and index 5 gives col 1 and row 1, so with zero
        // colNumber and rowNumber the offset is (0.25, 0.5). Rows count down from the top because
        // texture offsets start at the bottom.
        float xOffset = (col + data.colNumber) * scale.x;
        float yOffset = 1.0f - scale.y - (row + data.rowNumber) * scale.y;

        Vector2 newOffset = new Vector2(xOffset, yOffset);

        // In play mode, material gives this renderer its own copy; in the editor, sharedMaterial
        // changes the material asset itself.
        if (Application.isPlaying)
        {
            renderer.material.mainTextureOffset = newOffset + textureOffset;
            renderer.material.mainTextureScale = scale;
        }
        else if (Application.isEditor)
        {
            renderer.sharedMaterial.mainTextureOffset = newOffset + textureOffset;
            renderer.sharedMaterial.mainTextureScale = scale;
        }
    }
}
/// <summary>
/// colNumber and rowNumber shift the grid origin by whole cells, totalCells may be fewer than
/// colCount times rowCount, and fps is cells per second.
/// </summary>
[System.Serializable]
public class AnimationData
{
    public int colCount = 4;
    public int rowCount = 4;

    public int rowNumber = 0;
    public int colNumber = 0;

    public int totalCells = 4;
    public int fps = 10;

    public int defaultCell = 0;

    public bool loop = false;
    public bool playOnAwake = false;
}
