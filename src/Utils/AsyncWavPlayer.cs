using System;

namespace DaXieConvertor.Utils
{
    using System.Collections.Generic;
    using System.Media;
    using System.Threading;
    using System.Threading.Tasks;

    public class AsyncWavPlayer
    {
        private Queue<string> _audioQuery = new Queue<string>();
        private Task _backgroundTask = null;
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private SoundPlayer _soundPlayer = null;

        public AsyncWavPlayer(string[] files)
        {
            foreach (string file in files)
            {
                _audioQuery.Enqueue(file);
            }
        }

        /// <summary>
        /// شروع پخش صوت در صورتی که پخش قبلی به پایان رسیده باشد
        /// </summary>
        public void StartPlayback()
        {
            if (_backgroundTask != null && !_backgroundTask.IsCompleted)
            {
                return;
            }
            _cancellationTokenSource = new CancellationTokenSource();
            _backgroundTask = PlayQueueAsync(_cancellationTokenSource.Token);
        }

        /// <summary>
        /// لغو پخش صوت
        /// </summary>
        public void StopPlayback()
        {
            _cancellationTokenSource.Cancel();
            SoundPlayer player = _soundPlayer;
            if (player != null)
            {
                player.Stop();
            }
        }

        private async Task PlayQueueAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested && _audioQuery.Count > 0)
            {
                string file = _audioQuery.Dequeue();
                try
                {
                    using (_soundPlayer = new SoundPlayer(file))
                    {
                        await Task.Run(new Action(PlayCurrent), token);
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Concat(global::StringTable.StringTable.GetString(3278), ex.Message));
                    if (token.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }
        }

        private void PlayCurrent()
        {
            _soundPlayer.PlaySync();
        }
    }
}
