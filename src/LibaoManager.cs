using UnityEngine;

public class LibaoManager : MonoBehaviour
{ 
    /// <summary>
    /// Singleton slot filled in Awake; any later instance destroys itself, so only the first
    /// survives scene loads.
    /// </summary>
    public static LibaoManager getInstance;
    public GameObject libao;
    bool isBlack;
    /// <summary>
    /// ShowLibao returns early once count exceeds 5, so only the first six calls pass the check,
    /// whether or not the panel is shown.
    /// </summary>
    int count;

    /// <summary>
    /// Set by AndroidCall; CloseLibao then asks Android to quit once and clears it.
    /// </summary>
    bool isQuit;
    bool isUse;

    private void Awake()
    {
        if (getInstance)
        {
            DestroyImmediate(gameObject);
            return;
        }
        getInstance = this;

        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        CallAndroidReturn("isBlack");
        // First attempt after three seconds; Update repeats it every 30 seconds.
        Invoke("ShowLibao", 3);
    }

    public void ShowLibao()
    {
        if (count > 5)
        {
            return;
        }

        if (isBlack)
        {
            libao.SetActive(true);
        }
        count++;
    }

    public void CloseLibao()
    {
        libao.SetActive(false);
        CallAndroid("qindi");
        if (isQuit)
        {
            isQuit = false;
            CallAndroid("reallyQuitGame");
        }
    }

    public void AndroidCall(string str)
    {
        // bool.Parse accepts only "true" or "false" in any case and throws otherwise; the panel
        // opens regardless of isBlack.
        isQuit = bool.Parse(str);
        libao.SetActive(true);
    }

    public void CallAndroid(string methodName)
    {
        //因为unity3d中静态对象要调用--该类object
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            //调用该类的静态属性
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用android中的方法。
                jo.Call("unityCall", methodName);
            }
        }
    }

    public void CallAndroidReturn(string methodName)
    {
        //因为unity3d中静态对象要调用--该类object
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            //调用该类的静态属性
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                //调用android中的方法。
                isBlack = jo.Call<bool>(methodName);
            }
        }
    }

    float lastTime;
    float curtTime;
    private void Update()
    {
        curtTime = Time.time;
        // lastTime starts at zero, so the first periodic call comes once Time.time passes 30.
        if(curtTime - lastTime > 30)
        {
            ShowLibao();
            lastTime = curtTime;
        }
    }
}
