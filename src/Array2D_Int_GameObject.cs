/*
 * Serializable holder of per-level checkpoint arrays, sized by the static sizeofArray at
 * construction.
 */
using UnityEngine;

[System.Serializable]
public class Array2D_Int_GameObject
{

    public static int sizeofArray;
    [System.Serializable]
    public struct Array2D
    {
        public GameObject[] Checkpoints;
    }
    public Array2D[] TotalLevels = new Array2D[sizeofArray];
}
