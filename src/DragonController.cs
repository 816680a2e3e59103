/*
 * Animates a segmented dragon model by moving a chain of bones found by name under its model
 * holder. Start records the mouth and body bones with their starting transforms. Each Update gives
 * every body bone a vertical sine offset that lags along the chain. Unless the dragon runs across
 * the track, Update also snaps the dragon and its bones to the current stripe's X inside the
 * terrain part beneath them. It then resets the mouth and enables ConstantMotion once the player
 * is close enough.
 */
using UnityEngine;
using System.Collections.Generic;

public class DragonController : MonoBehaviour {
    List<BoneJoint> bones;
    BoneJoint mouth;

    /// <summary>
    /// Offset passed along with a bone to TerrainController.GetCurrentTerrainPart when finding the
    /// terrain part under that bone.
    /// </summary>
    static readonly Vector3 BoneDelta = new Vector3(0, -5, 0);

    /// <summary>
    /// True for the DragonRight and DragonLeft obstacle types; such dragons stay under their parent
    /// TerrainPart and skip the X snapping.
    /// </summary>
    public bool IsAcross {
        get { return GetComponent<Obstacle>().Type == Obstacle.ObstacleType.DragonRight || GetComponent<Obstacle>().Type == Obstacle.ObstacleType.DragonLeft; }
    }

    void Start()
    {
        bones = new List<BoneJoint>();
        var modelHolder = transform.FindChild("ModelHolder").GetChild(0);
        var mouthBone = modelHolder.FindChild(string.Format("Bone{0:00}", 1));
        if (mouthBone == null)
        {
            Debug.Log("Bone01 not found!");
            Debug.Break();
        }
        // The mouth uses Bone01, which the loop below also adds as bones[0], so both entries share
        // one Transform and the same starting local position.
        mouth = new BoneJoint{ Bone = mouthBone, StartingPosition = mouthBone.localPosition, Randomize = UnityEngine.Random.value};

        // Bones are looked up as Bone01 up to the bonesCount-th name, zero-padded to two digits; a
        // missing one is logged and Debug.Break pauses the editor.
        for (int i = 0; i != bonesCount; ++i) {
            var bone = modelHolder.FindChild(string.Format("Bone{0:00}", i+1));
            if (bone == null) {
                Debug.Log(string.Format("Bone{0:00}", i+1) + " not found");
                Debug.Break();
            }
            bones.Add(new BoneJoint{ Bone = bone, StartingPosition = bone.localPosition, StartingRotation = bone.rotation, Randomize = UnityEngine.Random.value});
        }
    }

    /// <summary>
    /// Returns the absolute sine, so it stays in 0..1; the power of 1 leaves it unchanged. Update
    /// passes -i*conciseness, so with conciseness 0.2 bone 3 repeats bone 0's motion 0.6 seconds
    /// later, and the wave runs down the body.
    /// </summary>
    float Coefficient(float phaseShift, float freq) {
        return Mathf.Pow(Mathf.Abs(Mathf.Sin((Time.time + phaseShift) * freq)), 1.0f);
    }
 
    public class BoneJoint {
        public Transform Bone { get; set; }
        public Vector3 StartingPosition { get; set; }
        public Quaternion StartingRotation { get; set; }
        public float Randomize { get; set; }
    }

    public float acrossStartX = 0.0f;
    public float acrossStartMovingFarness = 0.0f;

    Vector3 GetLocalPositionInTerrainPart(BoneJoint bone) {        
        var curTerrainPart = IsAcross ? transform.parent.GetComponent<TerrainPart>() : TerrainController.GetCurrentTerrainPart(bone.Bone, BoneDelta);
        return curTerrainPart != null ? curTerrainPart.transform.InverseTransformPoint(bone.Bone.position) : Vector3.zero;   
    }

    [HideInInspector]
    public int stripe = 0;

    /// <summary>
    /// For the first bone, the whole dragon is reparented to the terrain part under it and set to x
    /// = stripe*stripeWidth, keeping its local y and z. Each bone is then moved so its X in that
    /// part's local frame equals x.
    /// </summary>
    void SetXLocallyInTerrainPart(BoneJoint bone, float x, int headIndex) {
        if (IsAcross)
            return;

        var curTerrainPart = TerrainController.GetCurrentTerrainPart(bone.Bone, BoneDelta);
        if (bone == bones[0]) {
            transform.parent = curTerrainPart.transform;
            transform.localRotation = Quaternion.identity;
            transform.localPosition = new Vector3(stripe * PersonController.Instance.stripeWidth, transform.localPosition.y, transform.localPosition.z);
        }

        if (curTerrainPart == null) {
            return;
        }
        var terrainTransform = curTerrainPart.transform;
        var localPosition = terrainTransform.InverseTransformPoint(bone.Bone.position);
        localPosition = new Vector3(x, localPosition.y, localPosition.z);
        bone.Bone.position = terrainTransform.TransformPoint(localPosition);
    }
    public float amplitude;
    public float frequency;
    public float conciseness;

    void Update()
    {
        // head is looked up once per frame from the first bone; when it is null no bone is moved
        // this frame.
        var head = IsAcross ? (transform.parent).GetComponent<TerrainPart>() : TerrainController.GetCurrentTerrainPart(bones[0].Bone, BoneDelta);
        for (int i = 0; i != bones.Count; ++i) {
            var coefficient = Coefficient(i * -conciseness, frequency);

            if (head == null) {
                continue;
            }

            SetXLocallyInTerrainPart(bones[i], stripe * PersonController.Instance.stripeWidth, head.IndexNumber);
            // Y swings between StartingPosition.y and StartingPosition.y + amplitude; amplitude 2
            // with coefficient 0.25 gives start + 0.5. This runs after the X snap, so the local X
            // set there is kept.
            bones[i].Bone.localPosition = new Vector3(bones[i].Bone.localPosition.x, bones[i].StartingPosition.y + amplitude * coefficient, bones[i].Bone.localPosition.z);

        }
    
        // Because mouth shares bones[0]'s Transform, this puts that bone back at its starting
        // local position after the loop moved it.
        mouth.Bone.localPosition = mouth.StartingPosition;

        // Once the player is within acrossStartMovingFarness, ConstantMotion is enabled; this code
        // never disables it again.
        if (Vector3.Distance(transform.position, PersonController.Instance.transform.position) <= acrossStartMovingFarness)
            GetComponent<ConstantMotion>().enabled = true;
    }

    public int bonesCount;
}
