/*
 * Exposes an inspector-filled obstacle list through a static Instance set in Awake, so readers
 * must run after that.
 */
using UnityEngine;
using System.Collections.Generic;

public class HidrancesProperties : MonoBehaviour
{
    public static HidrancesProperties Instance { get; private set; }

    #region Inspector

    public List<Obstacle> obstacles;

    #endregion Inspector

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {

    }

    void Update()
    {

    }

}
