using System;
using System.Threading;
using System.Diagnostics;
namespace WPFPageSwitch
{
    public struct ResponseMonitor
    {
        #region Data Members

        private volatile ResponseStatus status;
        private bool multi;
        private Stopwatch timer;

        #endregion // DataMembers

        #region Methods

        /// <summary>
        /// Start monitoring for a single incomming message.
        /// After Start is called ResponseMonitor will be monitoring its timer and waiting
        /// for a single message. If some other message is processed it will be ignored.
        /// </summary>
        /// 
        /// Start should always be used in conjunction with WaitForResponse, which will check if
        /// a response has been received.
        public void Start()
        {
            this.multi = false;
            this.status = ResponseStatus.Expected;
            this.timer = new Stopwatch();
        }

        /// <summary>
        /// Start monitoring for multiple incomming messages.
        /// After StartMulti is called ResponseMonitor will be monitoring its timer and waiting
        /// for messages. This monitor will not be stopped the first time MessageArrival is called.
        /// It keeps waiting until WaitForResponse times out or a message fails to be processed.
        /// </summary>
        /// 
        /// StartMulti should always be used in conjunction with WaitForResponse, which will check if
        /// a response has been received.
        public void StartMulti()
        {
            this.multi = true;
            this.status = ResponseStatus.Expected;
            this.timer = new Stopwatch();
        }

        /// <summary>
        /// Wait for a specified amount of time and return whether a response arrived on time.
        /// 
        /// If you are currently only monitoring a single message this will return after it has failed or 
        /// MessageArrival has been called and MessageProcessed has been called.
        /// 
        /// If you are currently monitoring multiple messages this will return after the specified timeout
        /// has elapsed or a message has failed to be processed.
        /// </summary>
        /// <param name="milliseconds">Max time to wait for a response</param>
        /// <returns>ResponseStatus, which is the same as if ResponseStatus is called.</returns>
        public ResponseStatus WaitForResponse(uint milliseconds)
        {
            timer.Restart();
            if (multi)
            {
                while (this.status != ResponseStatus.Error &&
                    timer.ElapsedMilliseconds <= milliseconds)
                {
                    Thread.Sleep(1);
                }
                lock (synclock)
                {
                    if (this.status == ResponseStatus.Expected)
                    {
                        timer.Stop();
                        this.status = ResponseStatus.Timeout;
                    }
                    this.multi = false;
                }

                //There is a chance we were Processing a response while we set to False. Wait for it to finish.
                while (this.status == ResponseStatus.Received)
                {
                    Thread.Sleep(1);
                }
                if (this.status == ResponseStatus.Timeout)
                {
                    this.status = ResponseStatus.Ok;
                }
                return this.status;
            }
            else
            {
                while (this.status == ResponseStatus.Expected &&
                      timer.ElapsedMilliseconds <= milliseconds)
                {
                    Thread.Sleep(1);
                }

                //It is critical we stop and get the elapsed time as fast as possible.
                lock (synclock)
                {
                    if (this.status == ResponseStatus.Expected)
                    {
                        timer.Stop();
                        this.status = ResponseStatus.Timeout;
                    }
                }

                //There is a chance we were Processing a response while either our time expired or the
                //status was set to Error. Wait for it to finish.
                while (this.status == ResponseStatus.Received)
                {
                    Thread.Sleep(1);
                }
                //Only Multi converts Timeout to Ok, a single message that timed out stays Timeout.
                return this.status;
            }
        }

        /// <summary>
        /// The amount of elapsed milliseconds this timer has been monitoring
        /// for a message.
        /// If the monitor stoped this will return the time it has elapsed.
        /// </summary>
        public long ElapsedMilliseconds
        {
            get
            {
                return timer.ElapsedMilliseconds;
            }
        }


        /// <summary>
        /// Notify the ResponseMonitor that we are processing the message it has been waiting for.
        /// It will return whether the message is one that it has been waiting for. If MessageArrival returns true
        /// we know that we were waiting for this message and will need to call MessageProcessed after processing the message.
        /// 
        /// Example:
        /// You wait for a response from a robot.
        ///
        /// ResponseMonitor monitor;
        /// monitor.Start();
        /// SendCommand(Robot);
        /// if(monitor.WaitForResponse(35) == ResponseStatus.Ok)
        /// {
        ///     //It was processed in time...
        /// }
        /// 
        /// In the event loop for the robot you check when you do process a response 
        /// if(monitor.MessageArrival())
        /// {
        ///     
        ///     if(ProcessMessage(MessagetargetForMonitor) == MessageTargetMatched)
        ///     {
        ///         
        ///         monitor.MessageProcessed(true);
        ///     }
        ///     else
        ///     {
        ///         monitor.MessageProcessed(false);
        ///     }
        /// }
        /// 
        /// If you want to do more complex things you can break this out further.
        /// example:
        /// if(monitor.MessageArrival())
        ///{
        ///    if(robot.Ready)
        ///    {
        ///        MessageTarget = ProcessMessage(MessagetargetForMonitor);
        ///    }
        ///    else
        ///    {
        ///       MessageTarget = MessageTarget.Self;
        ///    }
        ///    
        ///    if(MessageTarget.Self = MessageTarget)
        ///    {   
        ///         if(ProcessMessageOnSelf() == true)
        ///             //Awesome it was processed
        ///         else
        ///             //We could not process the message but it was meant for us.
        ///             monitor.MessageProcessed(true);//It was processed correctly whether or not we could handle it.
        ///    }
        ///    else
        ///    {
        ///        monitor.MessageProcessed(false);//Not our message, so we do not need to continue processing.
        ///    }
        ///}
        ///Default is only one message expected.
        ///Use StartMulti to monitor multiple messages.
        /// </summary>
        /// <returns>true if this is a message we were waiting for, other wise false</returns>
        public bool MessageArrival()
        {
            lock (synclock)
            {
                if (this.status != ResponseStatus.Expected)
                {
                    return false;
                }
                else
                {
                    if (!multi)
                    {
                        timer.Stop();
                    }
                    status = ResponseStatus.Received;
                    return true;
                }
            }
        }

        /// <summary>
        /// Notify the ResponseMonitor the the message it was waiting for has been processed.
        /// When monitoring multiple messages a successful result makes it wait for the next one.
        /// </summary>
        /// <param name="result">Did the reciever of this message process it successfully.</param>
        public void MessageProcessed(bool result)
        {
            lock (synclock)
            {
                if (status != ResponseStatus.Received)
                {
                    throw new InvalidOperationException("ResponseMonitor.MessageProcessed should only be called after a successful invocation of MessageArrival().");
                }
                if (multi)
                {
                    status = (result == true ? ResponseStatus.Expected : ResponseStatus.Error);
                }
                else
                {
                    status = (result == true ? ResponseStatus.Ok : ResponseStatus.Error);
                }
            }
        }
        #endregion // Methods

        #region Static Members
        private static object synclock = new object();
        #endregion //Static Memebers
    }
}
