/*
 * Plays queued WAV files one after another without blocking the caller. StartPlayback runs a loop
 * that dequeues each path and plays it synchronously on a thread-pool task; StopPlayback cancels
 * that loop and stops the current sound. Files leave the queue before playing, so a restart
 * resumes after the stopped file.
 */
using System;

namespace DaXieConvertor.Utils
{
    using System.Collections.Generic;
    using System.Media;
    using System.Threading;
    using System.Threading.Tasks;

    public class AsyncWavPlayer
    {
        private Queue<string> _audioQueue = new Queue<string>();
        private Task _backgroundTask = null;
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        private SoundPlayer _soundPlayer = null;

        public AsyncWavPlayer(string[] files)
        {
            foreach (string file in files)
            {
                _audioQueue.Enqueue(file);
            }
        }

        /// <summary>
        /// 开始播放，上一次播放结束后才会开始
        /// </summary>
        public void StartPlayback()
        {
            // While a loop still runs, a second call does nothing rather than start a parallel
            // one.
            if (_backgroundTask != null && !_backgroundTask.IsCompleted)
            {
                return;
            }
            // A cancelled source stays cancelled, so each start needs a new one.
            _cancellationTokenSource = new CancellationTokenSource();
            _backgroundTask = PlayQueueAsync(_cancellationTokenSource.Token);
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopPlayback()
        {
            _cancellationTokenSource.Cancel();
            // The loop replaces this field for each file; stopping it ends the blocking playback
            // so the loop sees the cancellation.
            SoundPlayer player = _soundPlayer;
            if (player != null)
            {
                player.Stop();
            }
        }

        private async Task PlayQueueAsync(CancellationToken token)
        {
            while (!token.IsCancellationRequested && _audioQueue.Count > 0)
            {
                string file = _audioQueue.Dequeue();
                try
                {
                    using (_soundPlayer = new SoundPlayer(file))
                    {
                        // The token only prevents starting; once PlaySync runs, this waits until
                        // the sound ends or is stopped.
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
