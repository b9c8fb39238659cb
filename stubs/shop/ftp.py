# Stand-in for the shop's FTP server: user shop / password shop with full write permission,
# rooted at the web root given as the first argument, 127.0.0.1:2121, passive ports 30000-30009.
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

authorizer = DummyAuthorizer()
authorizer.add_user('shop', 'shop', sys.argv[1], perm='elradfmwMT')
FTPHandler.authorizer = authorizer
FTPHandler.passive_ports = range(30000, 30010)
FTPServer(('127.0.0.1', 2121), FTPHandler).serve_forever()
