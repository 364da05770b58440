/*
 * Registers the window's services in the shared container, resolves the view model from it, and
 * checks that CheckUpdate returns true while lastestVersion stays null.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;
using norvelio.Data;
using norvelio.ViewModel;
using Xunit;

namespace ArchiAI.Tests
{
    public class MainWindowViewModelTests
    {
        [Fact]
        public void CheckUpdate_answers_true_when_the_version_file_cannot_be_fetched()
        {
            // The window's own registrations: InputData, ShowData and the view model as singletons.
            IServiceCollection services = new ServiceCollection();
            services.AddSingleton<InputData>();
            services.AddSingleton<ShowData>();
            services.AddSingleton<MainWindow_ViewModel>();
            // Ioc.Default is process-wide and throws if configured twice, so another test in the
            // same run that configures it would fail.
            Ioc.Default.ConfigureServices(services.BuildServiceProvider());

            var viewModel = Ioc.Default.GetService<MainWindow_ViewModel>();

            Assert.True(viewModel.CheckUpdate());
            Assert.Null(viewModel.lastestVersion);
        }
    }
}
