// Stands in for Firebase Instance ID, Google's service that hands each install a messaging token.
using System;

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Token { get; } = Guid.NewGuid().ToString();
    }
}
