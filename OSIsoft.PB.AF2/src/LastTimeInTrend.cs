/*
 * Holds a timestamp and an integer access value as a mutable pair; the constructor sets both, and
 * each can later be read or replaced separately.
 */
using System;

 internal class LastTimeInTrend 
 { 
       private DateTime mLastTime;
       private int      mLastAccess;

        internal LastTimeInTrend(DateTime lastTime, int lastAccess)
        {
             mLastTime  =   lastTime;
             mLastAccess =  lastAccess;
        }

        internal DateTime LastTime 
        {
             set{    mLastTime = value; }
             get{    return mLastTime;   }
        }
        internal int LastAccess
        {
             set{    mLastAccess = value;    }
             get{    return mLastAccess;    }
        }
} 
