/*
 * Adds and removes named walk-mesh scenes for levels 19 and 34, two scenes per level. Each Load
 * method has an Unload method that uses the same scene name. None of the methods is called from
 * within this class.
 */
using UnityEngine;

public class LoadWalkMeshes : MonoBehaviour
{
#region Level19_CapsizedBridge
    
     void LoadLevel19_NavMesh01 ()
     {
         // Additive loading keeps the scenes that are already open. This scene stays loaded until
         // the matching Unload method removes it.
         Application.LoadLevelAdditive("19_CapsizedBridge_NavMesh01");
     }
     void UnloadLevel19_NavMesh01 ()
     {
         Application.UnloadLevel("19_CapsizedBridge_NavMesh01");
     }
    
     void LoadLevel19_NavMesh02 ()
     {
         Application.LoadLevelAdditive("19_CapsizedBridge_NavMesh02");
     }
     void UnloadLevel19_NavMesh02 ()
     {
         Application.UnloadLevel("19_CapsizedBridge_NavMesh02");
     }
    
#endregion Level19_CapsizedBridge
    
#region Level34_Ruins

     void LoadLevel34_NavMesh01 ()
     {
         Application.LoadLevelAdditive("34_Ruins_Walkplane01");
     }
     void UnloadLevel34_NavMesh01 ()
     {
         Application.UnloadLevel("34_Ruins_Walkplane01");
     }

    
     void LoadLevel34_NavMesh02 ()
     {
         Application.LoadLevelAdditive("34_Ruins_Walkplane02");
     }
     void UnloadLevel34_NavMesh02 ()
     {
         Application.UnloadLevel("34_Ruins_Walkplane02");
     }
#endregion Level34_Ruins
}
