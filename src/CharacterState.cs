/*
 * Five serializable states; Idle comes first, so it is the default value.
 */
using UnityEngine;

[System.Serializable]
public enum CharacterState
{
    
        Idle,
        
        Walking,
       
        Trotting,
        
        Running,
        
        Jumping

}
