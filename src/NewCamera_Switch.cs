/*
 * Moves a camera rig and eases its zoom between framing the whole level and following the player.
 * Awake records the rig's offset from the scene center and schedules an automatic zoom toggle. A
 * tap or ZoomInOrOut flips the shared zoom flag, and RefreshCameraPosition turns that flag and the
 * player position into a target x and z. Update then eases both the pinch-zoom amount and the
 * rig's parent toward their targets every frame. The finish zone overrides both, following the
 * player closely.
 */
using UnityEngine;
using System.Collections;

public class NewCamera_Switch : MonoBehaviour
{
    public bool _IntoFinishZone;

    private bool RunningOnTVplatform;
    /// <summary>
    /// offset of SceneCenter - MapSize
    /// </summary>
    public float Offset_Up, Offset_Down, Offset_Left, Offset_Right;
    /// <summary>
    /// Offset of main player position
    /// </summary>	
    public Vector3 Offset_Player;

    /// <summary>
    /// Target x and z that the rig should frame, written only by RefreshCameraPosition.
    /// </summary>
    float P_x;
    float P_z;
    /// <summary>
    /// camera damping when move
    /// </summary>
    public float damping = 5;
    /// <summary>
    /// wait time before auto zoom into player
    /// </summary>
    public float AutoZoomIn_WaitTime = 1;

    public bool runPlatform_iphone = true;

    Transform _t_SceneCenter;

    /// <summary>
    /// The parent's x and z offset from the scene center at start; it is added back to P_x and P_z,
    /// so the rig keeps that offset.
    /// </summary>
    float _Parent_InitialX;
    float _Parent_InitialZ;

    Camera cam;
    TBPinchZoom	pinchZoom;
    Level_Info levelInfo;
    GameObject MainPlayerSpawner;

    /// <summary>
    /// Zoom fraction eased each frame; IdealZoomAmount is this value times maxZoomAmount.
    /// </summary>
    float n;

    Vector3 relativePos_Center_To_MainPlayer;
    public float maxZoomIntoFinishLine = 1f;
    void Awake()
    {
        levelInfo = (Level_Info)FindObjectOfType (typeof(Level_Info));
        CharacterSpawn Player_spawn = (CharacterSpawn)FindObjectOfType (typeof(CharacterSpawn));
        MainPlayerSpawner = Player_spawn.gameObject;

        if( !_t_SceneCenter ) {
            _t_SceneCenter = levelInfo.transform;
        }

        if(_t_SceneCenter)
        {
            _Parent_InitialX = transform.parent.position.x - _t_SceneCenter.position.x;
            _Parent_InitialZ = transform.parent.position.z - _t_SceneCenter.position.z;
        }

        RefreshCameraPosition();
        GamePlaySingletonData.b_cameraZoomIn = false;
		
        _IntoFinishZone = false;
        RunningOnTVplatform = Data_Singleton.b_TVPlatform;
		
        cam = GetComponent<Camera>();
        pinchZoom = GetComponent<TBPinchZoom>();
		
        // A wait of zero or less disables the automatic first zoom toggle.
        if ( AutoZoomIn_WaitTime > 0)
        {
            StartCoroutine("waitTime_AutoZoomIn",AutoZoomIn_WaitTime);
        }
    }
    void Start()
    {
        // The field of view depends on the global platform flag, not on the runPlatform_iphone
        // field.
        if ( Data_Singleton.b_runPlatform_iphone ) {
            cam.fieldOfView = 20;
        } else {
            cam.fieldOfView = 25;
        }
    }

    IEnumerator waitTime_AutoZoomIn(float time)
    {
        yield return new WaitForSeconds(time);
        ZoomInOrOut();
    }

    void Update ()
    {
        if ( !GamePlaySingletonData.b_normalLevel) return;
		
        // A tap can only zoom in: the check requires the camera to be zoomed out, and taps over a
        // UI object are ignored.
        if ( !GamePlaySingletonData.b_cameraZoomIn &&  GamePlaySingletonData.b_normalLevel && !UICamera.hoveredObject && Input.GetMouseButtonDown(0) )
        {
            ZoomInOrOut();
        }
		
        #region fake a idea so that dont need to update camera all the time


        // n eases toward 1 in the finish zone, 0.25 on TV, 0 when zoomed out and 0.7 when zoomed
        // in. Each frame it closes Time.deltaTime * damping of the gap, so damping 5 at 60 frames
        // a second closes about 8%.
        if ( _IntoFinishZone ) {
            GamePlaySingletonData.b_cameraZoomIn = true;
            float b;
            b = n;
            n =Mathf.Lerp(b,1,1*Time.deltaTime * damping);

            // Once the zoom reaches 170 it is pinned there, and n no longer drives it.
            if(pinchZoom.IdealZoomAmount >= 170) {
                pinchZoom.IdealZoomAmount = 170;
            } else {
                pinchZoom.IdealZoomAmount = n * pinchZoom.maxZoomAmount * maxZoomIntoFinishLine;
            }
        } else if ( RunningOnTVplatform ) {

            float bb;
            bb = n;

            n =Mathf.Lerp(bb,0.25f,1*Time.deltaTime * damping);
            pinchZoom.IdealZoomAmount = n * pinchZoom.maxZoomAmount ;
        } else if ( !GamePlaySingletonData.b_cameraZoomIn ) {
            float bb;
            bb = n;

            n =Mathf.Lerp(bb,0,1*Time.deltaTime * damping);
            pinchZoom.IdealZoomAmount = n * pinchZoom.maxZoomAmount ;
        } else if ( GamePlaySingletonData.b_cameraZoomIn) {
            float bb;
            bb = n;

            n =Mathf.Lerp(bb,0.7f,1*Time.deltaTime * damping);
            pinchZoom.IdealZoomAmount = n * pinchZoom.maxZoomAmount ;
        }

        #endregion

        RefreshCameraPosition();
		
        // The parent eases horizontally toward the target plus its start offset; its height is
        // kept as it is.
        transform.parent.position = Vector3.Lerp(transform.parent.position, new Vector3(P_x + _Parent_InitialX , transform.parent.position.y , P_z + _Parent_InitialZ) , Time.deltaTime * damping);

    }

    public void ZoomInOrOut()
    {
        // Flips the shared flag and recomputes the target at once; Update does the easing.
        GamePlaySingletonData.b_cameraZoomIn = !GamePlaySingletonData.b_cameraZoomIn;
        RefreshCameraPosition();
    }

    public void RefreshCameraPosition()
    {
        if ( _t_SceneCenter )
        {
            // Center minus player: a negative x means the player is on the +x side of the center.
            relativePos_Center_To_MainPlayer = _t_SceneCenter.position - MainPlayerSpawner.transform.position + Offset_Player;

            UI_StaticTop _UI_StaticTop = transform.GetComponentInChildren<UI_StaticTop>(); // Actually only one has this script

            if ( !_IntoFinishZone &&  !GamePlaySingletonData.b_LevelFinished )
            {
                if ( GamePlaySingletonData.b_cameraZoomIn )
                {
                    // Zoomed in, the target follows the player but is clamped to a quarter of the
                    // level size plus an edge offset from the center. With Size_X 40, Offset_Down
                    // 2, center x 0 and no player offset, a player at x 15 gives relative -15,
                    // past -12, so P_x is 12. A player at x 5 is followed, and P_x is 5.
                    if ( relativePos_Center_To_MainPlayer.x < 0
                    && relativePos_Center_To_MainPlayer.x <= - (levelInfo.Size_X/4 + Offset_Down) )
                    {
                        P_x = _t_SceneCenter.position.x + ( levelInfo.Size_X/4 + Offset_Down);
                    }
                    else if ( relativePos_Center_To_MainPlayer.x > 0
                    && relativePos_Center_To_MainPlayer.x >=   levelInfo.Size_X/4 + Offset_Up  )
                    {
                        P_x = _t_SceneCenter.position.x -  (levelInfo.Size_X/4 + Offset_Up);
                    }
                    else
                    {
                        P_x = MainPlayerSpawner.transform.position.x + Offset_Player.x;
                    }

                    if ( relativePos_Center_To_MainPlayer.z < 0
                    && relativePos_Center_To_MainPlayer.z <= - (levelInfo.Size_Z/4 + Offset_Right) )
                    {
                        P_z =_t_SceneCenter.position.z + ( levelInfo.Size_Z/4 + Offset_Right);
                    }
                    else if ( relativePos_Center_To_MainPlayer.z > 0
                    && relativePos_Center_To_MainPlayer.z >=   levelInfo.Size_Z/4 + Offset_Left )
                    {
                        P_z = _t_SceneCenter.position.z -  (levelInfo.Size_Z/4 + Offset_Left);
                    }
                    else
                    {
                        P_z = MainPlayerSpawner.transform.position.z + Offset_Player.z;
                    }




                }
                else if ( !GamePlaySingletonData.b_cameraZoomIn )
                {
                    // Zoomed out, the camera frames the scene center.
                    P_x = _t_SceneCenter.position.x ;
                    P_z = _t_SceneCenter.position.z ;
                }
            } // if ( !_IntoFinishZone  )
            else
            {
                // In the finish zone or after the level ends, the target is the spawner position
                // without Offset_Player.
                P_x = MainPlayerSpawner.transform.position.x  ;
                P_z = MainPlayerSpawner.transform.position.z  ;
            }
        }// if ( _t_SceneCenter )

    }

    #region when popping up Tool Tip
    public void _Hide_Panel_when_Pause()
    {

    }

    public void _Show_Panel_when_Pause()
    {

    }
    #endregion
}
