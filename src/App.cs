using System;
using System.Windows;
using Podder.Model;
using Podder.VelneVex.Views;

namespace Podder.VelneVex {
    /// <summary>
    /// Starts the program: one window that holds the podcasts view.
    /// </summary>
    public class App : Application {
        [STAThread]
        public static void Main() {
            var view = new PodcastsControlView { DataContext = new PodderDataSource() };
            new App().Run(new Window { Title = "Podder", Content = view });
        }
    }
}
