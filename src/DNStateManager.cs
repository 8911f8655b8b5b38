/*
 * Runs the game as a stack of DNGameState screens, and Start pushes PreloaderState after setting
 * up cameras and services and loading saved data. Each frame Update maps touch or mouse input into
 * a space 1000 units wide, centred on the screen, and sends it only to the top state. It then
 * calls UpdateLogic on the top state and ForceUpdateLogic on every state, bottom first. PushState
 * notifies the old top with OnPushStateOver; PopState cleans up and destroys the top and notifies
 * the one beneath with OnPopStateOver.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.Purchasing;
using DG.Tweening;


public class DNStateManager : MonoBehaviour {
  List<DNGameState> states = new List<DNGameState>();
  public Font mainFont;
  GameObject statesGameObject;
  public Camera camera2D;

  float timeScale = 1.0f;

  float cacheRewardTime = 0.0f;
  bool needRewardCache = true;




  private static DNStateManager g_instance = null;

  public static DNStateManager GetInstance() {
    return g_instance;
  }

  public DNGameState GetTopState() {
    if (states.Count == 0) {
      return null;
    }

    return states[states.Count - 1];
  }

  void Start() {
    g_instance = this;
    statesGameObject = new GameObject();
    statesGameObject.name = "all_states";

    InitCameras();
    InitAPIs();

    if (!Constants.DEBUG_MODE) {
      Destroy(GameObject.Find("Reporter"));
    }


    GameData.GetInstance().Load();
    Balance.Init();

    // Applies the saved sound setting after GameData.Load; if it is on and no music source exists
    // yet, this also starts the music.
    DNSoundManager.GetInstance().SetSoundEnabled(GameData.GetInstance().IsSoundOn());
    PushState<PreloaderState>();
  }

  void InitCameras() {
    camera2D = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

    // Width is fixed at 1000 world units and height follows the screen. For 1080x1920,
    // ASPECT_RATIO is 1.778, SCREEN_HEIGHT 1777.8, orthographicSize 888.9, H_DIFF (1777.8 - 1333)
    // / 2 = 222.4 and SHARE_IMAGE_HEIGHT 910.
    Constants.ASPECT_RATIO = (float)Screen.height/Screen.width;
    camera2D.orthographicSize = 1000.0f * Constants.ASPECT_RATIO * 0.5f;

    Constants.SCREEN_HEIGHT = 1000.0f * Constants.ASPECT_RATIO;
    Constants.VERT_SCROLL_TRANSITION_VALUE = Constants.SCREEN_HEIGHT * 1.5f;

    Constants.H_DIFF = (Constants.SCREEN_HEIGHT - 1333.0f) * 0.5f;
    Constants.LONG_DEVICE = (Constants.ASPECT_RATIO >= 1.5f);
    Constants.SHARE_IMAGE_HEIGHT = (int)(512.0f * Constants.ASPECT_RATIO);

    Camera objects_camera = GameObject.FindGameObjectWithTag("objects_camera").GetComponent<Camera>();
    objects_camera.orthographicSize = camera2D.orthographicSize;

    Camera background_camera = GameObject.FindGameObjectWithTag("background_camera").GetComponent<Camera>();
    background_camera.orthographicSize = camera2D.orthographicSize;
  }

  void InitAPIs() {
    BillingManager.GetInstance().Init();
    AdsManger.GetInstance().Init();
    DOTween.Init();
    Pool.Init();
    AudioPool.Init();
    DNStringManager.GetInstance().SelectLanguage();
    NativeShare.GetInstance().Init();
    AchievementsManager.GetInstance().Init();

    try
    {
      KHD.SingletonCrossSceneAutoCreate<KHD.FlurryAnalytics>.Instance.StartSession(Constants.FLURRY_IOS, Constants.FLURRY_ANDROID, true);
    }
    catch(System.Exception) {
      Debug.Log("Flurry error");
    }
  }

  void Update() {
    // The rewarded video is cached once, after more than 10 s have passed since Update started
    // counting.
    if (needRewardCache) {
      cacheRewardTime += Time.deltaTime;

      if (cacheRewardTime > 10.0f) {
        AdsManger.GetInstance().CacheRewardedVideo();
        needRewardCache = false;
      }
    }

    // Screen pixels are scaled to the 1000 by SCREEN_HEIGHT space, then shifted so the screen
    // centre is the origin; on a screen 1080 wide, a touch at x 540 becomes 500, then 0.
    Vector2 mouse_pos = new Vector3(1000.0f / Screen.width * Input.mousePosition.x , (Constants.SCREEN_HEIGHT / Screen.height) * Input.mousePosition.y, 0);

    if(Input.touchCount > 0)
      mouse_pos = new Vector3(1000.0f / Screen.width * Input.GetTouch(0).position.x, (Constants.SCREEN_HEIGHT / Screen.height) * Input.GetTouch(0).position.y, 0);
    mouse_pos -= new Vector2(1000f/2f, Constants.SCREEN_HEIGHT/2f);

    if (Input.GetMouseButtonDown(0)) {
      OnMouseDown(mouse_pos);
    }

    if (Input.GetMouseButtonUp(0)) {
      OnMouseUp(mouse_pos);
    }


    // Move events fire only while the button is held and the pointer actually moved this frame.
    if (Input.GetMouseButton(0)) {
      if (Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0) {
        OnMouseMove(mouse_pos);
      }
    }

    if (Input.GetKeyDown(KeyCode.Escape) && states.Count!=0) {
      GetTopState().OnAndroidBackTouch();
    }

    // Holding the A key runs every state at a fifth of normal speed.
    if (Input.GetKeyDown("a")) {
      timeScale = 0.2f;
    }

    if (Input.GetKeyUp("a")) {
      timeScale = 1.0f;
    }

    // Clears the per-frame sound list before the states update, so each sound name can play again
    // this frame.
    DNSoundManager.GetInstance().UpdateSoundsData();

    if(states.Count != 0)
      GetTopState().UpdateLogic(Time.deltaTime * timeScale);
    // ForceUpdateLogic reaches every state on the stack, covered ones included, while UpdateLogic
    // above reaches only the top.
    for (int i=0;i<states.Count;i++)
    {
      states[i].ForceUpdateLogic(Time.deltaTime * timeScale);
    }
  }

  public float GetGlobalTimeScale() {
    return timeScale;
  }

  void LateUpdate() {
    if(states.Count != 0)
      GetTopState().LateUpdateLogic(Time.deltaTime * timeScale);
  }

  public DNGameState ChangeState(string asset_name) {
    // Each pop notifies the state beneath, so states in the middle of the stack get OnPopStateOver
    // before they are popped in turn.
    while (states.Count > 0) {
      PopState();
    }

    return PushState(asset_name);
  }

  public DNGameState PushState(string asset_name) {
    DNGameState topState = GetTopState();
    if (topState) {
      topState.OnPushStateOver();
    }

    GameObject go =
          Object.Instantiate(Resources.Load(asset_name), Vector3.zero, Quaternion.identity) as GameObject;

    if(!go) {
      Debug.Log("can't create state " + asset_name);
    }

    DNGameState state = go.GetComponent<DNGameState>();

    // The state joins the list before InitGui, so GetTopStateZ already counts it when placing the
    // canvas.
    states.Add(state);

    // Setup root
    state.CreateRoot();
    state.GetRoot().transform.parent = statesGameObject.transform;

    // The state's own object moves under its root, so when Clear destroys the root, the state's
    // object and its children go with it.
    state.transform.SetParent(state.GetRoot().transform);

    InitGui(state);

    state.Init();

    return state;
  }

  /// <summary>
  /// Creates the state on a new empty object. Unlike the asset overload, it skips InitGui and calls
  /// Init before the state is reparented under its root.
  /// </summary>
  public T PushState<T>() where T: DNGameState {
    DNGameState topState = GetTopState();
    if (topState) {
      topState.OnPushStateOver();
    }

    GameObject go = new GameObject();
    T state = go.AddComponent<T>();

    states.Add(state);

    // Setup root
    state.CreateRoot();
    state.GetRoot().transform.parent = statesGameObject.transform;

    state.Init();
    state.transform.SetParent(state.GetRoot().transform);

    return state;
  }

  void InitGui(DNGameState state) {
    Canvas canvas = state.GetComponent<Canvas>();
    if (canvas) {
      canvas.worldCamera = camera2D;
      // With one state, GetTopStateZ is 10 and planeDistance is 19; each further state lowers both
      // by 1, which places newer canvases nearer the camera.
      canvas.planeDistance = 10.0f + GetTopStateZ() - 1.0f;
      CollectAllGuiObjects(state.transform, state);
      RunAllShowTweens(state.transform);
    }
  }

  void CollectAllGuiObjects(Transform transform, DNGameState state) {
    if (transform.childCount > 0) {
      foreach (Transform child in transform) {
        DNGuiObject go = child.GetComponent<DNGuiObject>();
        if (go) {
          state.AddGameObject(go);
          state.AddGuiObject(go);
        }

        CollectAllGuiObjects(child.transform, state);
      }
    }
  }

  void RunAllShowTweens(Transform transform) {
    if (transform.childCount > 0) {
      foreach (Transform child in transform) {
        DNShowGuiTweenBase[] comps = child.GetComponents<DNShowGuiTweenBase>();
        for (int i = 0; i < comps.Length; i++) {
          comps[i].Run();
        }

        RunAllShowTweens(child.transform);
      }
    }
  }

  public void PopState() {
    if (states.Count != 0) {
      GetTopState().Cleanup();
      GetTopState().Clear();
      // Cleanup runs before Clear destroys the state's root and component.
      states.RemoveAt(states.Count - 1);
    }

    DNGameState topState = GetTopState();
    if (topState) {
      topState.OnPopStateOver();
    }
  }

  void OnMouseDown(Vector2 pos) {
    if(states.Count != 0)
      GetTopState().OnMouseDown(pos);
  }

  void OnMouseMove(Vector2 pos) {
    if(states.Count != 0)
      GetTopState().OnMouseMove(pos);
  }

  void OnMouseUp(Vector2 pos) {
    if(states.Count != 0)
      GetTopState().OnMouseUp(pos);
  }

  public void OnPause() {
    if(states.Count != 0)
      states[states.Count - 1].OnPause();
  }

  public void OnResume() {
    if(states.Count != 0)
      states[states.Count - 1].OnResume();
  }

  public void OnFocus() {
    if(states.Count != 0)
      states[states.Count - 1].OnFocus();
  }

  public void OnLostFocus() {
    GameData.GetInstance().Save();
    if(states.Count != 0)
      states[states.Count - 1].OnLostFocus();
  }

  void OnApplicationFocus(bool focused) {
    if (focused) {
      OnFocus();
    } else {
      OnLostFocus();
    }
  }

  void Awake() {
    Application.targetFrameRate = 60;
  }

  public float GetTopStateZ() {
    return 10.0f + (-(states.Count - 1) * 1.0f);
  }

  public int GetStatesCount() {
    return states.Count;
  }
}
