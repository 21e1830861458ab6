public partial class ServiceInterface {

}
