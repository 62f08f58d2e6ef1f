/*
 * Runs a TV-style player window that loads categories and channels from a server, lists them in a
 * filterable sidebar and plays the chosen stream through a LibVLC media player. A channel can be
 * picked by click, Enter, Up/Down zapping or a typed channel number, and every route ends in
 * PlayChannel and then PlayStream. PlayStream either plays the URL directly or, for a "simulated:"
 * series, works out which episode a looping schedule would be showing now and at what offset.
 * _lastChannelStreamUrl and _isPlayingAd are shared by the ad timer and the end-of-media handler,
 * so an ad interrupts the channel and the channel then resumes. Keyboard behaviour depends on
 * whether the sidebar is open.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using LibVLCSharp.Shared;
using Newtonsoft.Json;

namespace MyTVWindows
{
    public partial class MainWindow : Window
    {
        private LibVLC _libVLC;
        private LibVLCSharp.Shared.MediaPlayer _mediaPlayer;
        private HttpClient _httpClient = new HttpClient();
        /// <summary>
        /// Read from app settings and joined directly to paths such as "api.php", so the value must
        /// end with a slash. If it is missing, the request URL becomes relative and the load fails
        /// into the error message box.
        /// </summary>
        private string? _serverUrl = ConfigurationManager.AppSettings["ServerUrl"];
        private DispatcherTimer _adTimer;
        
        private List<Category> _categories = new List<Category>();
        private List<Channel> _channels = new List<Channel>();
        
        /// <summary>
        /// Identifies the current channel by stream URL. It stays null until the first channel
        /// plays, and ShowPlayerControls and PlayNextChannel do nothing while it is null.
        /// </summary>
        private string? _lastChannelStreamUrl = null;
        /// <summary>
        /// True from the moment an ad starts until it ends or a channel is chosen.
        /// MediaPlayer_EndReached uses it to decide whether to resume the channel, and AdTimer_Tick
        /// uses it to avoid stacking ads.
        /// </summary>
        private bool _isPlayingAd = false;

         
        private DispatcherTimer _overlayHideTimer;
        private DispatcherTimer _infoBannerTimer;
        private DispatcherTimer _statsTimer;
        
        /// <summary>
        /// Digits typed while the sidebar is closed, committed as a channel Id once _numberTimer
        /// fires.
        /// </summary>
        private string _numberBuffer = "";
        private DispatcherTimer _numberTimer;

         
        private bool _isFullScreen = false;
        /// <summary>
        /// Window settings saved on entering fullscreen and restored on leaving it.
        /// </summary>
        private WindowState _prevState;
        private WindowStyle _prevStyle;
        private ResizeMode _prevResizeMode;

         
        private string _currentSearch = "";

        private bool _isSidebarOpen = true;

        public MainWindow()
        {
            InitializeComponent();
            
            // LibVLCSharp needs its native libraries loaded before the first LibVLC instance is
            // created.
            Core.Initialize();
            _libVLC = new LibVLC();
            _mediaPlayer = new LibVLCSharp.Shared.MediaPlayer(_libVLC);
            VlcVideoView.MediaPlayer = _mediaPlayer;
            
            _mediaPlayer.EndReached += MediaPlayer_EndReached;

            _adTimer = new DispatcherTimer();
            _adTimer.Interval = TimeSpan.FromMinutes(20);
            _adTimer.Tick += AdTimer_Tick;
            
             
            _overlayHideTimer = new DispatcherTimer();
            _overlayHideTimer.Interval = TimeSpan.FromSeconds(3);
            _overlayHideTimer.Tick += (s, e) => { PlayerControls.Visibility = Visibility.Collapsed; };
            
             
            _infoBannerTimer = new DispatcherTimer();
            _infoBannerTimer.Interval = TimeSpan.FromSeconds(4);
            _infoBannerTimer.Tick += (s, e) => { HideTopOverlays(); };
            
             
            _statsTimer = new DispatcherTimer();
            _statsTimer.Interval = TimeSpan.FromSeconds(1);
            _statsTimer.Tick += StatsTimer_Tick;
            // Only the stats timer runs from the start. The other timers are started on demand and
            // restarted with Stop then Start, so their interval counts from the latest event.
            _statsTimer.Start();
            
             
            _numberTimer = new DispatcherTimer();
            _numberTimer.Interval = TimeSpan.FromMilliseconds(1500);
            _numberTimer.Tick += NumberTimer_Tick;

            Loaded += MainWindow_Loaded;
            Closed += MainWindow_Closed;
        }
        
        /// <summary>
        /// Shared by the info-banner timeout and the number-entry commit, which both dismiss the
        /// top overlay area.
        /// </summary>
        private void HideTopOverlays()
        {
            TopOverlays.Visibility = Visibility.Collapsed;
            _infoBannerTimer.Stop();
        }
        
        private void StatsTimer_Tick(object sender, EventArgs e)
        {
            TxtTime.Text = DateTime.Now.ToString("HH:mm");
            // Updates the clock every tick but refreshes the bitrate only while the channel info
            // banner is showing. The bitrate is multiplied by 8 to turn bytes into bits.
            using var media = _mediaPlayer?.Media;
            if (media != null && TopOverlays.Visibility == Visibility.Visible && InfoBanner.Visibility == Visibility.Visible)
            {
                float mbps = media.Statistics.InputBitrate * 8f;
                BannerMbps.Text = $"{mbps:0.00} Mbps";
            }
        }
        
        /// <summary>
        /// Each digit extends the buffer and restarts the 1.5 s timer, so the number is committed
        /// 1.5 s after the last key. Pressing 1 then 2 shows "12-" and later looks up Id "12".
        /// </summary>
        private void HandleNumberInput(string digit)
        {
            _numberBuffer += digit;
            TxtNumberOSD.Text = _numberBuffer + "-";
            
             
            InfoBanner.Visibility = Visibility.Collapsed;
            TxtNumberOSD.Visibility = Visibility.Visible;
            TopOverlays.Visibility = Visibility.Visible;
            
             
            _numberTimer.Stop();
            _numberTimer.Start();
        }
        
        private void NumberTimer_Tick(object sender, EventArgs e)
        {
            _numberTimer.Stop();
            string searchId = _numberBuffer;
            _numberBuffer = "";
            
            HideTopOverlays();
            
            // Ids are compared as exact strings, so "012" does not match a channel whose Id is
            // "12". An unknown number just clears the display.
            var channel = _channels.FirstOrDefault(c => c.Id == searchId);
            if (channel != null) 
            {
                PlayChannel(channel);
            }
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            _mediaPlayer?.Dispose();
            _libVLC?.Dispose();
        }

        private async void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            await LoadData();
        }

        /// <summary>
        /// Expects JSON with "categories" and "channels" arrays. A failed request or a null result
        /// is caught and reported in a message box.
        /// </summary>
        private async Task LoadData()
        {
            try
            {
                var response = await _httpClient.GetStringAsync($"{_serverUrl}api.php?action=get_all");
                var data = JsonConvert.DeserializeObject<ApiResponse>(response);
                _categories = data.categories;
                _channels = data.channels;
                
                _categories.Insert(0, new Category { Id = "0", Name = "Todos" });
                
                CategoriesList.ItemsSource = _categories;
                if (_categories.Count > 0)
                {
                    // Setting the index raises SelectionChanged, which runs ApplyFilter and fills
                    // ChannelsList.
                    CategoriesList.SelectedIndex = 0;
                    
                     
                    // Queued at Loaded priority so it runs after ChannelsList has built its item
                    // containers. Otherwise ContainerFromIndex(0) could still be null and the
                    // first item could not take focus.
                    Dispatcher.BeginInvoke(new Action(() => {
                        ChannelsList.Focus();
                        if (ChannelsList.Items.Count > 0)
                        {
                            ChannelsList.SelectedIndex = 0;
                            var item = ChannelsList.ItemContainerGenerator.ContainerFromIndex(0) as ListBoxItem;
                            if (item != null) item.Focus();
                        }
                    }), DispatcherPriority.Loaded);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error de conexión: " + ex.Message);
            }
        }

        private void CategoriesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ApplyFilter();
        }
        
        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _currentSearch = SearchBox.Text.ToLower().Trim();
            ApplyFilter();
        }

        /// <summary>
        /// Rebuilds the visible channel list from the selected category and the lower-cased,
        /// trimmed search text. Nothing changes while no category is selected.
        /// </summary>
        private void ApplyFilter()
        {
            var selectedCategory = CategoriesList.SelectedItem as Category;
            if (selectedCategory != null)
            {
                var filtered = _channels.AsEnumerable();

                 
                if (selectedCategory.Id != "0")
                {
                    filtered = filtered.Where(c => c.CategoryId == selectedCategory.Id);
                }

                 
                if (!string.IsNullOrEmpty(_currentSearch))
                {
                    // A channel matches if its lower-cased name contains the text or its Id equals
                    // the text exactly. Typing "5" therefore matches Id "5" and any name
                    // containing a 5.
                    filtered = filtered.Where(c => 
                        c.Name.ToLower().Contains(_currentSearch) || 
                        c.Id == _currentSearch); 
                }

                ChannelsList.ItemsSource = filtered.ToList();
            }
        }

        private void ChannelItem_Click(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem item && item.DataContext is Channel channel)
            {
                PlayChannel(channel);
            }
        }
        
        /// <summary>
        /// Zaps through the list the viewer currently sees, wrapping at both ends. With 5 channels,
        /// moving +1 from index 4 gives 5, which wraps to 0, and moving -1 from index 0 gives -1,
        /// which wraps to 4.
        /// </summary>
        private void PlayNextChannel(int offset)
        {
            if (_lastChannelStreamUrl == null || _channels.Count == 0) return;
            
            // The current channel is found by stream URL. If several channels share a URL, the
            // first of them is used.
            var current = _channels.FirstOrDefault(c => c.StreamUrl == _lastChannelStreamUrl);
            if (current != null)
            {
                 
                var activeList = ChannelsList.ItemsSource?.Cast<Channel>().ToList() ?? _channels;
                if (activeList.Count == 0) activeList = _channels;
                
                 
                int currentIndex = activeList.IndexOf(current);
                // The playing channel may have been filtered out of the visible list, so zapping
                // then falls back to the full channel list.
                if (currentIndex == -1) { activeList = _channels; currentIndex = activeList.IndexOf(current); }
                
                if (currentIndex != -1)
                {
                    int nextIndex = currentIndex + offset;
                    if (nextIndex >= activeList.Count) nextIndex = 0; 
                    if (nextIndex < 0) nextIndex = activeList.Count - 1; 
                    
                    var nextChannel = activeList[nextIndex];
                    PlayChannel(nextChannel);
                }
            }
        }

        /// <summary>
        /// Marks the channel as current and clears the ad flag before playback starts, so a later
        /// EndReached treats this media as the channel rather than an ad.
        /// </summary>
        private async void PlayChannel(Channel channel)
        {
            CloseSidebar();
            
             
            _lastChannelStreamUrl = channel.StreamUrl;
            _isPlayingAd = false;
            
             
            TopOverlays.Visibility = Visibility.Visible;
            TxtNumberOSD.Visibility = Visibility.Collapsed;
             
            InfoBanner.Visibility = Visibility.Visible;
            BannerId.Text = channel.Id;
            BannerName.Text = channel.Name;
            BannerMbps.Text = "0.00 Mbps";
            
             
            try {
                // A null or malformed logo URL makes the Uri constructor throw, and the banner
                // then shows no logo.
                BannerLogo.Source = new BitmapImage(new Uri(channel.LogoUrl));
            } catch { 
                BannerLogo.Source = null; 
            }
            
             
            _infoBannerTimer.Stop();
            _infoBannerTimer.Start();
            
            await PlayStream(channel.StreamUrl);
            
             
             
             
            // The ad timer only starts once a channel has been played, so no ad can run before the
            // first channel.
            _adTimer.Start();
            
            ShowPlayerControls();
        }

        private async Task PlayStream(string url)
        {
             
             
             
            
            // "simulated:<id>" takes the text between the first and second colon as the series id,
            // so "simulated:abc" gives "abc".
            if (url.StartsWith("simulated:"))
            {
                var seriesId = url.Split(':')[1];
                await PlaySimulatedLive(seriesId);
            }
            else 
            {
                using var media = new Media(_libVLC, new Uri(url));
                _mediaPlayer.Play(media);
            }
        }
        
        /// <summary>
        /// Plays a looping schedule as if it were live. Everyone who tunes in at the same moment
        /// lands on the same episode and offset, because the position depends only on the current
        /// time.
        /// </summary>
        private async Task PlaySimulatedLive(string seriesId)
        {
            try 
            {
                 
                string jsonUrl = $"{_serverUrl}247/{seriesId}.json";
                var response = await _httpClient.GetStringAsync(jsonUrl);
                var data = JsonConvert.DeserializeObject<SimulatedData>(response);
                
                long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                 
                // Fixed reference instant in Unix seconds. A clock earlier than it is clamped to
                // position 0.
                long startEpoch = 1704067200;
                long elapsed = now - startEpoch;
                if (elapsed < 0) elapsed = 0;
                
                // With total_duration 300 and elapsed 1050, the position is 150 s into the loop.
                // If total_duration is 0, the result is NaN, no episode matches and nothing plays.
                double positionInTotal = elapsed % data.total_duration;
                
                double accumulated = 0;
                PlaylistEntry? playingEp = null;
                double playingEpStart = 0;
                
                 
                // Walks the playlist in order until an episode covers the position. With durations
                // [100, 200] and position 150, the first episode ends at 100, so the second is
                // chosen with a 50 s offset. If the durations add up to less than the position,
                // nothing plays.
                foreach (var ep in data.playlist)
                {
                    if (accumulated + ep.duration > positionInTotal)
                    {
                        playingEp = ep;
                        playingEpStart = positionInTotal - accumulated;
                        break;
                    }
                    accumulated += ep.duration;
                }
                
                if (playingEp != null)
                {
                    await Task.Delay(100);
                    using var media = new Media(_libVLC, new Uri(playingEp.url));
                     
                    
                     
                     
                    // The LibVLC start-time option takes seconds, so playback begins part-way into
                    // the episode.
                    media.AddOption($":start-time={playingEpStart}");
                    _mediaPlayer.Play(media);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Simulated Error: " + ex.Message);
            }
        }

        /// <summary>
        /// LibVLC raises this on its own thread. The work is moved off the callback and onto the UI
        /// dispatcher before the player and window state are touched.
        /// </summary>
        private void MediaPlayer_EndReached(object sender, EventArgs e)
        {
             
             
             
            ThreadPool.QueueUserWorkItem(_ => 
            {
                Dispatcher.BeginInvoke(new Action(async () => 
                {
                    // When an ad finishes, the channel that was playing before it starts again.
                    if (_isPlayingAd)
                    {
                         
                        if (_lastChannelStreamUrl != null)
                        {
                             
                             
                            _isPlayingAd = false;
                            await PlayStream(_lastChannelStreamUrl);
                        }
                    }
                    else 
                    {
                         
                         
                         
                         
                         
                         
                        // Ordinary streams are left stopped when they end. A simulated channel is
                        // replayed instead, and the schedule lookup then picks the next episode at
                        // the right offset.
                        if (_lastChannelStreamUrl != null && _lastChannelStreamUrl.StartsWith("simulated:"))
                        {
                             
                             
                             
                            await PlayStream(_lastChannelStreamUrl);
                        }
                    }
                }));
            });
        }
        
        private void BtnCloseSidebar_Click(object sender, RoutedEventArgs e)
        {
            CloseSidebar();
        }
        
        /// <summary>
        /// The sidebar is shown and hidden by its width alone, 650 or 0.
        /// </summary>
        private void OpenSidebar()
        {
            SidebarGrid.Width = 650;
            _isSidebarOpen = true;
        }

        private void CloseSidebar()
        {
            SidebarGrid.Width = 0;
            _isSidebarOpen = false;
            // Takes keyboard focus away from the now hidden lists, so keys are handled by the
            // window's closed-sidebar branch.
            this.Focus();
        }
        
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
             
             
            
             
            if (!_isSidebarOpen) 
            {
                // Moving the pointer within 10 px of the left edge reopens the sidebar.
                if (e.GetPosition(this).X < 10) 
                {
                    OpenSidebar();
                }
            }
            
             
            ShowPlayerControls();
        }
        
        /// <summary>
        /// Shows the player controls for 3 s after the latest mouse move or channel change, but
        /// only once something has been played.
        /// </summary>
        private void ShowPlayerControls()
        {
            if (_lastChannelStreamUrl != null)
            {
                PlayerControls.Visibility = Visibility.Visible;
                _overlayHideTimer.Stop();
                _overlayHideTimer.Start();
            }
        }
        
        private void VolumeSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_mediaPlayer != null)
            {
                _mediaPlayer.Volume = (int)e.NewValue;
            }
        }

        private void BtnFullscreen_Click(object sender, RoutedEventArgs e)
        {
            ToggleFullscreen();
        }

        private void ToggleFullscreen()
        {
            if (!_isFullScreen)
            {
                _prevStyle = this.WindowStyle;
                _prevState = this.WindowState;
                _prevResizeMode = this.ResizeMode;
                
                 
                this.WindowStyle = WindowStyle.None;
                this.ResizeMode = ResizeMode.NoResize;
                
                // Dropping to Normal first forces a fresh maximize, so the borderless window fills
                // the screen even when it was already maximized.
                this.WindowState = WindowState.Normal; 
                this.WindowState = WindowState.Maximized;
                
                 
                _isFullScreen = true;
            }
            else
            {
                 
                this.WindowStyle = _prevStyle;
                this.ResizeMode = _prevResizeMode;
                this.WindowState = _prevState;
                _isFullScreen = false;
            }
        }

        /// <summary>
        /// Global shortcuts are checked first: Escape leaves fullscreen, Space toggles playback
        /// unless the search box is focused, F11 toggles fullscreen, and F opens search. Other keys
        /// are handled according to whether the sidebar is open.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
             
            if (e.Key == Key.Escape && _isFullScreen)
            {
                ToggleFullscreen();
                e.Handled = true;
                return;
            }

             
             
            if (e.Key == Key.Space && !SearchBox.IsFocused)
            {
                if (_mediaPlayer.IsPlaying) _mediaPlayer.Pause();
                else _mediaPlayer.Play();
                e.Handled = true;
            }
            
             
            if (e.Key == Key.F11)
            {
                ToggleFullscreen();
                e.Handled = true;
            }

            if (e.Key == Key.F && !SearchBox.IsFocused)
            {
                 
                if (!_isSidebarOpen) OpenSidebar();
                
                 
                CategoriesList.SelectedIndex = 0; 
                SearchBox.Focus();
                e.Handled = true;
                return;
            }

             
            if (_isSidebarOpen)
            {
                 
                 
                // A digit typed in an open sidebar replaces the search text with that digit and
                // moves focus into the search box, so the next digits are typed there normally.
                if (e.Key >= Key.D0 && e.Key <= Key.D9 && !SearchBox.IsFocused)
                {
                    SearchBox.Focus();
                    SearchBox.Text = (e.Key - Key.D0).ToString();
                    SearchBox.CaretIndex = SearchBox.Text.Length;
                    e.Handled = true;
                    return;
                }
                if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9 && !SearchBox.IsFocused)
                {
                    SearchBox.Focus();
                    SearchBox.Text = (e.Key - Key.NumPad0).ToString();
                    SearchBox.CaretIndex = SearchBox.Text.Length;
                    e.Handled = true;
                    return;
                }

                 
                 
                 
                 
                
                // Right and Left move focus between the category and channel lists. Pressing past
                // the outer list closes the sidebar. Up and Down are left for the lists' own
                // navigation.
                if (e.Key == Key.Right)
                {
                     
                    if (CategoriesList.IsKeyboardFocusWithin) 
                    {
                        ChannelsList.Focus();
                        e.Handled = true;
                        return;
                    }
                     
                    
                     
                     
                    if (ChannelsList.IsKeyboardFocusWithin)
                    {
                        CloseSidebar();
                        e.Handled = true; 
                        return;
                    }
                }
                else if (e.Key == Key.Left)
                {
                     
                     
                    if (ChannelsList.IsKeyboardFocusWithin || SearchBox.IsFocused) 
                    {
                        CategoriesList.Focus();
                        e.Handled = true;
                        return;
                    }
                     
                    
                     
                    if (CategoriesList.IsKeyboardFocusWithin)
                    {
                        CloseSidebar();
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.Key == Key.Enter)
                {
                     
                     
                    if (ChannelsList.IsKeyboardFocusWithin)
                    {
                        var selectedChannel = ChannelsList.SelectedItem as Channel;
                        if (selectedChannel != null)
                        {
                            PlayChannel(selectedChannel);
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                 
                 
                // With the sidebar closed, Left reopens it, Up and Down zap through the visible
                // list, and digits build a channel number.
                if (e.Key == Key.Left)
                {
                    OpenSidebar();
                    CategoriesList.Focus(); 
                    e.Handled = true;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    PlayNextChannel(-1);
                    e.Handled = true;
                    return;
                }
                else if (e.Key == Key.Down)
                {
                    PlayNextChannel(+1);
                    e.Handled = true;
                    return;
                }
                else if (e.Key >= Key.D0 && e.Key <= Key.D9)
                {
                    HandleNumberInput((e.Key - Key.D0).ToString());
                    e.Handled = true;
                    return;
                }
                else if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
                {
                    HandleNumberInput((e.Key - Key.NumPad0).ToString());
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Fires every 20 minutes once a channel has played. It asks the server for an "ad_url" and
        /// plays that media in place of the channel. Errors only go to the console, and the channel
        /// keeps playing.
        /// </summary>
        private async void AdTimer_Tick(object? sender, EventArgs e)
        {
             
             
            if (!_isPlayingAd)
            {
                try
                {
                    var adJson = await _httpClient.GetStringAsync($"{_serverUrl}ad.php");
                    var adObj = Newtonsoft.Json.Linq.JObject.Parse(adJson);
                    var adUrl = adObj["ad_url"]?.ToString();
                    
                    if (!string.IsNullOrEmpty(adUrl))
                    {
                        _isPlayingAd = true; 
                        var media = new Media(_libVLC, new Uri(adUrl));
                        _mediaPlayer.Play(media);
                    }
                }
                catch (Exception ex) 
                {
                    Console.WriteLine("Ad Error: " + ex.Message);
                }
            }
        }
    }

    /// <summary>
    /// Newtonsoft maps the lower-case property names straight from the JSON keys.
    /// </summary>
    public class ApiResponse
    {
        public List<Category> categories { get; set; }
        public List<Channel> channels { get; set; }
    }

    public class Category
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Id is matched as a string by number entry and search. StreamUrl is also the key for the
    /// current channel and may use the "simulated:" form.
    /// </summary>
    public class Channel
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("logo_url")]
        public string LogoUrl { get; set; }

        [JsonProperty("stream_url")]
        public string StreamUrl { get; set; }

        [JsonProperty("category_id")]
        public string CategoryId { get; set; }
    }

    /// <summary>
    /// Durations are in seconds, the same unit as the Unix clock and the start-time offset they are
    /// combined with.
    /// </summary>
    public class SimulatedData
    {
        public double total_duration { get; set; }
        public List<PlaylistEntry> playlist { get; set; }
    }

    public class PlaylistEntry
    {
        public string url { get; set; }
        public double duration { get; set; }
    }
}
