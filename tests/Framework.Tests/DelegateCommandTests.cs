/*
 * Checks DelegateCommand and BindableBase through a small nested view model. OptionsViewModel
 * wires two commands: Ok, whose CanExecute reads IsValid through ObservesCanExecute, and Apply,
 * which observes HorizontalGrid. The tests count CanExecuteChanged and PropertyChanged events as
 * properties change. They also check that a non-nullable value-type parameter is refused when the
 * command is built, that a null action throws, and that a command made by FromAsyncHandler returns
 * a task from Execute that can be awaited.
 */
using System;
using System.Windows.Input;
using PelsaVel.Framework.UI.WPF.Commands;
using PelsaVel.Framework.UI.WPF.Mvvm;
using Xunit;

namespace Framework.Tests
{
	// The view-model pattern of 010, 011 and 012: Ok is enabled while IsValid holds, and the setter
	// re-announces IsValid. WPF does not run here; the command and view model need none of it.
	public class DelegateCommandTests
	{
		class OptionsViewModel : BindableBase
		{
			private bool _horizontalGrid;
			public bool HorizontalGrid
			{
				get { return _horizontalGrid; }
				set { SetProperty(ref _horizontalGrid, value); OnPropertyChanged("IsValid"); }
			}
			public bool IsValid => _horizontalGrid;
			public string ClosedView;
			public ICommand Ok { get; }
			public DelegateCommand Apply { get; }
			public OptionsViewModel()
			{
				// The lambda's parameter is unused. The command raises CanExecuteChanged when
				// IsValid is announced, which the HorizontalGrid setter does once, so the test
				// counts exactly one event.
				Ok = new DelegateCommand<string>(view => ClosedView = view).ObservesCanExecute(o => IsValid);
				Apply = new DelegateCommand(() => { }).ObservesProperty(() => HorizontalGrid);
			}
			/// <summary>
			/// The property name is passed explicitly. The bool result tells whether the stored
			/// value changed. Count has no observer, so changing it must not touch Apply.
			/// </summary>
			public bool SetCount(int value) => SetProperty(ref _count, value, "Count");
			private int _count;
		}

		[Fact]
		public void OkIsEnabledWhenTheViewModelBecomesValidAndClosesTheGivenView()
		{
			var vm = new OptionsViewModel();
			int raised = 0;
			vm.Ok.CanExecuteChanged += (s, e) => raised++;
			Assert.False(vm.Ok.CanExecute("view"));

			vm.HorizontalGrid = true;

			Assert.Equal(1, raised);
			Assert.True(vm.Ok.CanExecute("view"));
			vm.Ok.Execute("view");
			Assert.Equal("view", vm.ClosedView);
		}

		[Fact]
		public void SetPropertyOfAnEqualValueRaisesNothing()
		{
			var vm = new OptionsViewModel();
			int raised = 0;
			vm.PropertyChanged += (s, e) => raised++;
			Assert.True(vm.SetCount(3));
			// Setting the same 3 again returns false and raises nothing, so the count stays at the
			// single event from the first set.
			Assert.False(vm.SetCount(3));
			Assert.Equal(1, raised);
		}

		[Fact]
		public void OnlyTheObservedPropertyRaisesCanExecuteChanged()
		{
			var vm = new OptionsViewModel();
			int raised = 0;
			vm.Apply.CanExecuteChanged += (s, e) => raised++;
			vm.SetCount(5);
			Assert.Equal(0, raised);
			vm.HorizontalGrid = true;
			// The setter announces both HorizontalGrid and IsValid, yet Apply fires only once, for
			// the property it observes.
			Assert.Equal(1, raised);
			Assert.True(vm.Apply.CanExecute());
		}

		[Fact]
		public void ValueTypeParameterIsRefusedNullableAndDelegatesChecked()
		{
			// A plain int parameter fails as soon as the command is built. int? is accepted, and
			// with no condition given, CanExecute(null) is true.
			Assert.Throws<InvalidCastException>(() => new DelegateCommand<int>(i => { }));
			var nullable = new DelegateCommand<int?>(i => { });
			Assert.True(nullable.CanExecute(null));
			Assert.Throws<ArgumentNullException>(() => new DelegateCommand(null));
		}

		[Fact]
		public async System.Threading.Tasks.Task AsyncHandlerIsAwaited()
		{
			int done = 0;
			var command = DelegateCommand.FromAsyncHandler(async () => { await System.Threading.Tasks.Task.Yield(); done++; });
			// A command from FromAsyncHandler returns a task from Execute, so awaiting it lets the
			// test see the handler finish past its Yield.
			await command.Execute();
			Assert.Equal(1, done);
		}
	}
}
