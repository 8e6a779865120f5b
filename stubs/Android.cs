// Stand-in for the phone's Android side (UnityEngine's AndroidJavaClass / AndroidJavaObject) and its carrier
// billing SDK: getFee answers every payment unpaid, sending RecvAndroidMessage its fail message as Android does
// through UnitySendMessage. Only a test's own call may set it to answer paid.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal static bool paid;

        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "getFee")
                GameObject.Find("RecvAndroidMessage").SendMessage(paid ? "onFeeSuccess" : "onFeeFail", args[0]);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
